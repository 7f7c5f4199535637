/*
 * While pulse is true, the scale changes by 2 per second and reverses whenever x leaves 1.0 to
 * 1.2, so the object throbs around that range.
 */
using UnityEngine;

public class tutorialPulsating : MonoBehaviour {
	public bool pulse;
	private float growFactor = 2;
	void Start() 
	{
		pulse = false;
	}
	
	void Update () {
		if(pulse) {
			if (gameObject.transform.localScale.x < 1.0f) {		
				growFactor = growFactor * -1;
			} else if (gameObject.transform.localScale.x > 1.2f) {
				growFactor = growFactor * -1;
			}
			gameObject.transform.localScale += new Vector3(1, 1, 1)* Time.deltaTime * growFactor;
		}
	}
}
