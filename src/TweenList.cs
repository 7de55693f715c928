/*
 * Lets named tween groups be set up in the inspector and registers each one with TweenManger in
 * Start. listTween is filled during registration, so a group can be played only after that.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class TweenList : MonoBehaviour
{
    [Serializable]
    public class CustomNguiTween
    {
        public string name;
        public GameObject[] tweens;
        public int tweenGroup = 0;
        [HideInInspector]
        public List<UITweener> listTween = new List<UITweener>();
    }

    public CustomNguiTween[] localTweens;

    void Awake()
    {
    }

    void Start()
    {
        foreach (var customTween in localTweens)
        {
            TweenManger.Instance.addTween(customTween);
        }
    }
}
