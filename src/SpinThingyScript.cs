/*
 * Spins a prize wheel to a stored angle when WheelScript allows it, then reports the end back
 * through OnSpinEnd. The coroutine speeds the wheel up, coasts, and slows it near the target. Each
 * time a 45-degree slot passes, it plays a tick and restarts a small swing of the pointer.
 */
using System.Collections;
using UnityEngine;

public class SpinThingyScript : MonoBehaviour
{

	public GameObject mainCamera;
	private bool rotating = false;
	public GameObject wheelPointer;
	private Vector3 axis;
	private float speed;
	private float speedStart;
	private int currentSpaceIndex = 0;
	private int previousSpaceIndex = 0;
	private bool wobbleActive = false;
	private Coroutine wobble;

	public void startRotation()
	{
		
		if (!rotating && mainCamera.GetComponent<WheelScript>().canSpin)
		{
			mainCamera.GetComponent<WheelScript>().SetSpinningState();
			// If no "wheelRotation" value is stored, GetInt returns 0, the loop below never runs,
			// and OnSpinEnd fires at once.
			float randomAngle = PlayerPrefs.GetInt("wheelRotation");
			speed = 600;
			speedStart = 150;
			StartCoroutine (RotateBy (randomAngle));
		}
	}
	
	IEnumerator RotateBy (float angle)
	{
		speed = 600f;
		speedStart = 150f;
		angle *= -1;
		axis = Vector3.forward;

		rotating = true;
		
		Quaternion start = transform.rotation;
		float curAngle = 0.0f;
		while(Mathf.Abs(curAngle - angle) > 0.0001f)
		{
			// The angle is negated, so curAngle falls from 0. For a target of -1000, the test
			// curAngle < -550 is false at first, so speed ramps from 150 to at most 600 degrees
			// per second. Within 450 degrees of the end it loses 500 per second. Below 200 it
			// becomes 1.5 times the remaining angle (100 degrees left gives 150), but never under
			// 40.
			if (curAngle < angle + 450) {
				speed = speed - Time.deltaTime * 500;
				
				if (speed < 200) {
					speed = Mathf.Round(Mathf.Abs(curAngle - angle) * 1.5f);
					
					if (speed < 40) {
						speed = 40;
					}
				}
			} else {
				speedStart = speedStart + Time.deltaTime * 400;

				speed = speedStart;

				if (speed < 150) {
					speed = 150;
				}

				if (speed > 600) {
					speed = 600;
				}
			}
			
			curAngle = Mathf.MoveTowards (curAngle, angle, Time.deltaTime * speed);
			transform.rotation = Quaternion.AngleAxis (curAngle, axis) * start;
			
			// Find out what space is on top - used for sound effects and bouncing pointer
			currentSpaceIndex = Mathf.FloorToInt(curAngle / 45);
			
			if (previousSpaceIndex != currentSpaceIndex) {
				GameObject.FindGameObjectWithTag("music").GetComponent<BackgroundMusicService>().playSoundWheelTick();
				if (wobble != null) StopCoroutine(wobble); // Stop another wobble currently happening
				wobbleActive = false; // Lets the new wobble start
				wheelPointer.transform.eulerAngles = new Vector3(0, 0, 0);
				wobble = StartCoroutine( wobbleWheelPointer() );
				previousSpaceIndex = currentSpaceIndex;
			}
			yield return null;
		}
		
		transform.rotation = Quaternion.AngleAxis(angle, axis) * start;
		
		rotating = false; 
		
		mainCamera.GetComponent<WheelScript>().OnSpinEnd();
	}

	IEnumerator wobbleWheelPointer() {
		if (!wobbleActive) {
			wobbleActive = true;
			
			// A new tick stops this wobble with StopCoroutine and starts another.
			while (wheelPointer.transform.rotation.eulerAngles.z < 25 && wobbleActive) {
				wheelPointer.transform.eulerAngles = new Vector3(0, 0, wheelPointer.transform.rotation.eulerAngles.z + (500 * Time.deltaTime));
				yield return null;
			}
			
			// eulerAngles come back in 0 to 360, so when the swing back passes below zero, z wraps
			// near 360 and the loop ends. The pointer is then set back to 0.
			while (wheelPointer.transform.rotation.eulerAngles.z > 0 && wheelPointer.transform.rotation.eulerAngles.z < 60) {
				wheelPointer.transform.eulerAngles = new Vector3(0, 0, wheelPointer.transform.rotation.eulerAngles.z - (500 * Time.deltaTime));
				yield return null;
			}
			wheelPointer.transform.eulerAngles = new Vector3(0, 0, 0);
		}
	}
}
