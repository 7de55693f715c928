/*
 * Plays crash sounds when the car body hits something and ignores contacts on wheel colliders.
 * Hits faster than 2 units report to ParkingManager and play a loud crash. Slower hits play a soft
 * crash at speed × 15, capped at 1, so 0.05 gives 0.75.
 */
using UnityEngine;


public class CarCollider : MonoBehaviour 
{
	private const float MIN_VELOCITY_VALUE = 2.0f;

	void OnCollisionEnter(Collision collision) 
	{
		float velocity = collision.relativeVelocity.magnitude;
		if(!(collision.contacts[0].thisCollider is WheelCollider))
		{
			if(velocity > MIN_VELOCITY_VALUE)
			{
				ParkingManager.Instance.carCollision();	

				AudioController.Play("CrashHard", collision.contacts[0].point, transform, 1f, 0f, 0f);
					
			}
			else
			{
				AudioController.Play("CrashSoft", collision.contacts[0].point, transform, Mathf.Min(1,velocity*15), 0f, 0f);
			}
		}
	}
		// Use this for initialization
	void Start () 
	{
	
	}
}
