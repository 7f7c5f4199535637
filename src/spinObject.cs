using UnityEngine;

public class spinObject : MonoBehaviour {
	public float spinSpeed = 10f;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Orbit the wheel
		transform.RotateAround (transform.position, transform.forward,  Time.deltaTime * spinSpeed);
	}
}
