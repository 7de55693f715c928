/*
 * Keeps a registry of named tween groups and plays them by name. addTween stores each group and
 * collects, from every listed GameObject, the UITweener components whose tweenGroup matches the
 * group's. The play methods may rewind before playing, while the continue methods resume from the
 * tweens' current state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TweenManger : CustomUnitySingleton<TweenManger> {

	private Dictionary<string, TweenList.CustomNguiTween> tweens = new Dictionary<string, TweenList.CustomNguiTween>();

	void Start () 
    {
	
	}

    public void addTween(TweenList.CustomNguiTween customTween)
    {
        // A group with a null or empty name is skipped without a message. A duplicate name keeps
        // the first group and logs an error.
        if (!String.IsNullOrEmpty(customTween.name))
        {
            if (!tweens.ContainsKey(customTween.name))
            {
                tweens.Add(customTween.name,customTween);

                foreach (var go in customTween.tweens)
                {
                    var tweeners = go.GetComponents<UITweener>();    
                    foreach (var item in tweeners)
                    {
                        // An object holding a single tweener contributes it whatever its group
                        // number, so only objects with several tweeners need matching numbers.
                        if (item.tweenGroup == customTween.tweenGroup || tweeners.Length == 1)
                            customTween.listTween.Add(item);
                    }
                }
            }
            else
                Debug.LogError("There is another tween with the same name"); 
        }
    }

    public void playForward(string name)
    {
        if (tweens.ContainsKey(name))
        {
            foreach (var tw in tweens[name].listTween)
            {
                // The tween rewinds only when its direction is already Forward. A forward tween
                // replays from the start, while one heading in reverse turns around where it
                // stands.
                if (tw.direction == AnimationOrTween.Direction.Forward)
                {
                    tw.ResetToBeginning();
                }

                tw.PlayForward();
            }
        }
    }

    public void playReverse(string name)
    {
        if (tweens.ContainsKey(name))
        {
            foreach (var tw in tweens[name].listTween)
            {
                // This mirrors playForward: only tweens already running in reverse are rewound
                // before playing backward.
                if (tw.direction == AnimationOrTween.Direction.Reverse)
                {
                    tw.ResetToBeginning();
                }

                tw.PlayReverse();
            }
        }
    }

    public void continueForward(string name)
    {
        if (tweens.ContainsKey(name))
        {
            foreach (var tw in tweens[name].listTween)
            {
                tw.PlayForward();
            }
        }
    }

    public void continueReverse(string name)
    {
        if (tweens.ContainsKey(name))
        {
            foreach (var tw in tweens[name].listTween)
            {
                tw.PlayReverse();
            }
        }
    }
}
