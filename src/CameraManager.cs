/*
 * Switches the view between a free camera and a locked camera, flying a separate animCamera
 * between them. The first assignment to type, made while it is still undefined, shows the chosen
 * camera at once. A later change disables the outgoing camera, places animCamera at its pose, and
 * lets FixedUpdate blend it toward the incoming camera along cameraAnim. When the blend ends,
 * cameraAnimationEnd1 or cameraAnimationEnd2 hides animCamera and activates the chosen camera.
 */
using UnityEngine;
using Holoville.HOTween;

public class CameraManager : CustomUnitySingleton<CameraManager> {
	
	public enum GameCameraType
	{
		undefined,
		free,
		locked
	}

	public TouchLookCam freeRig;
	public Transform freeCamera;
	public Transform lockCamera;

	private Transform currentCamera;

	private GameCameraType _type;

	public GameCameraType type
	{
		get
		{
			return _type;
		}
		set
		{
			if(_type!=value)
			{
				// Awake disables every camera, so there is no pose to fly from yet, and the target
				// camera is shown directly.
				if(_type!=GameCameraType.undefined)
				{
					switch (value) {
					case GameCameraType.free:
						isAnimating = true;
						currentCamera = freeCamera;
						animCamera.gameObject.SetActive(true);
						animCamera.position = startPosition = lockCamera.position;
						animCamera.rotation = startRotation = lockCamera.rotation;
						lockCamera.gameObject.SetActive(false);
						startTime = Time.time;
						break;
					case GameCameraType.locked:
						isAnimating = true;
						currentCamera = lockCamera;
						animCamera.gameObject.SetActive(true);
						animCamera.transform.position = startPosition = freeCamera.position;
						animCamera.transform.rotation = startRotation = freeCamera.rotation;
						freeCamera.gameObject.SetActive(false);
						startTime = Time.time;
						break;
					default:
						break;
					}
				}
				else
				{
					switch (value) {
					case GameCameraType.free:
						cameraAnimationEnd1();
						break;
					case GameCameraType.locked:
						cameraAnimationEnd2();
						break;
					}
				}
				// Assigning undefined passes both switches untouched but is still stored, so the
				// next change takes the instant path again.
				_type = value;
			}
		}
	}

	public Transform animCamera;
	[HideInInspector]
	public bool isAnimating = false;

	private float startTime;

	private Vector3 startPosition;
	private Quaternion startRotation;
	public AnimationCurve cameraAnim;

	void Awake () 
	{
		animCamera.gameObject.SetActive(false);
		freeCamera.gameObject.SetActive(false);
		lockCamera.gameObject.SetActive(false);
	}

	void FixedUpdate () 
	{
		if(isAnimating)
		{
			// Dividing by one makes the blend last one second of game time: 0.5 s after the
			// switch, the curve is sampled at 0.5. The target camera is disabled meanwhile, but
			// its transform still moves, so the blend follows its current pose.
			float fracJourney = ((Time.time - startTime) / (1.0f));

			animCamera.position = Vector3.Lerp(startPosition, currentCamera.position, cameraAnim.Evaluate(fracJourney));
			animCamera.rotation = Quaternion.Lerp(startRotation, currentCamera.rotation, cameraAnim.Evaluate(fracJourney));

			if(fracJourney >=1)
			{
				isAnimating = false;
				if(currentCamera == freeCamera)
				{
					cameraAnimationEnd1();
				}
				else
				{
					cameraAnimationEnd2();
				}
			}
        }
	}

	public void cameraAnimationEnd1()
	{
		isAnimating = false;
		animCamera.gameObject.SetActive(false);
		currentCamera = freeCamera;
		freeCamera.gameObject.SetActive(true);
		lockCamera.gameObject.SetActive(false);
	}

	public void cameraAnimationEnd2()
	{
		isAnimating = false;
		animCamera.gameObject.SetActive(false);
		currentCamera = lockCamera;
		freeCamera.gameObject.SetActive(false);
		lockCamera.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// HOTween changes this field by its name as a string, so renaming it breaks zoomIn and
	/// zoomOut.
	/// </summary>
	public float originalDist = 4;
	
	public void zoomIn()
	{
			// The end value is kept within 3 to 8, so repeated taps during a tween stay in range.
			if(originalDist>3)
			{
				// This tweens the field originalDist one lower over one second.
				HOTween.To(this, 1, "originalDist", Mathf.Clamp(originalDist - 1f, 3f, 8f), false, EaseType.EaseOutCubic, 0);
			}
	}
	
	public void zoomOut()
	{
			// This guard stops new tweens once the value has reached 8, mirroring zoomIn at 3.
			if(originalDist<8)
			{
				HOTween.To(this, 1, "originalDist", Mathf.Clamp(originalDist + 1f, 3f, 8f), false, EaseType.EaseOutCubic, 0);
			}
	}
	
}
