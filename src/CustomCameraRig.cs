using UnityEngine;

/// <summary>
/// A rig with a pivot child and a camera under the pivot, kept CameraManager.originalDist behind it.
/// </summary>
public abstract class CustomCameraRig : MonoBehaviour {
	
	public Transform target;
	
	protected Transform pivot;
	protected Transform cam;
	
	protected virtual void Awake() {
		pivot = transform.GetChild(0);
		cam = pivot.GetChild(0);
	}
	
	protected virtual void Update() {
		if (target != null) {
			FollowTarget(Time.deltaTime);
		}
		cam.localPosition = new Vector3(0f, 0f, -CameraManager.Instance.originalDist);
	}
	
	protected abstract void FollowTarget(float deltaTime);
}
