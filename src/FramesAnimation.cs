/*
 * Cycles a UITexture through a list of textures, one frame per delay seconds, forward or backward,
 * either looping or stopping at the end.
 */
using UnityEngine;

public class FramesAnimation : MonoBehaviour {
	
	public Texture[] textures;
	
	private UITexture target;
	public float delay = 1f;
	public bool loop = true;
	
	private float mDelta = 0f;
	private int mIndex = 0;
	private bool mActive = true;
	
	private int direction = 0;
	
	void Start () {
		target = GetComponent<UITexture>();
		playForward();
	}
	
	void Update() {
		// Needs at least two textures and a direction set by playForward or playReverse; stop sets
		// direction to 0, which freezes the current frame.
		if (mActive && textures.Length > 1 && direction != 0) {
			mDelta += RealTime.deltaTime;
			if (delay <= mDelta) {
				// The leftover time carries over to the next frame; a delay of zero or less clears
				// it, so the animation advances one frame per Update.
				mDelta = (delay > 0f) ? mDelta - delay : 0f;
				mIndex += direction;
				// Reverse play ends below the first frame, so frame 0 is shown before it wraps or
				// stops.
				if (mIndex >= textures.Length || mIndex < 0) {
					if (loop) {
						// Looping wraps around: with three textures, index 3 becomes 0, and index
						// -1 becomes 2.
						mIndex = (mIndex < 0) ? textures.Length - 1 : 0;
					} else {
						mActive = false;
					}
				}
				// Without looping, the clamp holds the last frame reached, for example index 3 of
				// three becomes 2.
				mIndex = Mathf.Clamp(mIndex, 0, textures.Length - 1);
				target.mainTexture = textures [mIndex];
			}
		}
	}
	
	public void playForward() {
		direction = 1;
		mActive = true;
	}
	
	public void playReverse() {
		direction = -1;
		mActive = true;
	}
	
	public void stop() {
		direction = 0;
		mActive = false;
	}
}
