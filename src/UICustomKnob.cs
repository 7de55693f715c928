/*
 * Turns a sprite into a rotary knob that is dragged by touch. OnPress stores the offset between
 * the sprite's z angle and the touch's angle around the knob's screen position. While the knob is
 * pressed, Update moves zRotValue toward the touch angle plus that offset, clamps it to one full
 * turn, and sends onValueChange to targetObject. Every frame, the sprite's rotation and the
 * optional bar's fill follow zRotValue.
 */
using UnityEngine;

public class UICustomKnob : MonoBehaviour
{
	public Camera		uiCamera;	
	public UISprite		knobSprite;
	public UISprite		circularBar;
	public GameObject	targetObject;
	public string		onValueChange;
	public bool			cwRotation = true;
	
	private bool		isPresed = false;
	private float 		angleDelta = 0.0f;
	private float 		zRotValue = 0.0f;
	private UICamera.MouseOrTouch currentTouch = null;
	
	private float lowLimit;
	private float upLimit;

	private const float MAX_ROTATION = 360.0f;

	public float value
	{
		get
		{
			// Maps zRotValue onto 0 to 1. A clockwise knob runs from 0 down to -360, so -90 gives
			// (-90 - 0) / (-360 - 0) = 0.25.
			return (zRotValue - lowLimit) / (upLimit - lowLimit);
		}
		set
		{
			zRotValue = lowLimit + (upLimit - lowLimit) * value;
		}
	}

	void Awake()
	{
		if (uiCamera == null)
		{
			uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		}
		if (circularBar != null)
		{
			circularBar.invert = cwRotation;
		}

		// Clockwise knobs count down into negative angles, which is why each limit check in Update
		// flips its comparison with cwRotation.
		if (cwRotation)
		{
			lowLimit = 0.0f;
			upLimit = -MAX_ROTATION;
		}
		else 
		{
			lowLimit = 0.0f;
			upLimit = MAX_ROTATION;
		}
	}

	void Update()
	{
		if (isPresed)		
		{
			zRotValue += UtilParking.ShortAngleDifDeg(angleDelta + CurrentTouchAngle, zRotValue);

			if ((zRotValue < lowLimit && !cwRotation) || (zRotValue > lowLimit && cwRotation))
			{
				angleDelta = knobSprite.transform.eulerAngles.z - CurrentTouchAngle;
				zRotValue = lowLimit;
			}
			else if ((zRotValue > upLimit && !cwRotation) || (zRotValue < upLimit && cwRotation))
			{
				angleDelta = knobSprite.transform.eulerAngles.z - CurrentTouchAngle;
				zRotValue = upLimit;
			}
			
			if (targetObject != null && !string.IsNullOrEmpty(onValueChange))
			{
				targetObject.SendMessage(onValueChange, this);
			}
		}
		
		// This runs even when the knob is not pressed, so a value set through the property shows
		// on the next frame.
		knobSprite.transform.eulerAngles = new Vector3(knobSprite.transform.eulerAngles.x, knobSprite.transform.eulerAngles.y, zRotValue);
	
		if (circularBar != null)
		{
			circularBar.fillAmount = value;
		}
	}


    void OnPress(bool isDown)
	{		
		isPresed = isDown;
		
		if (isDown==true)
		{
			currentTouch = UICamera.currentTouch;
			angleDelta = knobSprite.transform.eulerAngles.z - CurrentTouchAngle;
		}
	}
	
	
	float CurrentTouchAngle
	{
		get 
		{
			var screenPos = uiCamera.WorldToScreenPoint(knobSprite.transform.position);
			// The angle is measured in screen space from the touch toward the knob centre, in
			// degrees from -180 to 180.
			return Mathf.Rad2Deg * Mathf.Atan2(screenPos.y-currentTouch.pos.y, screenPos.x-currentTouch.pos.x);
		}
    }	
}
