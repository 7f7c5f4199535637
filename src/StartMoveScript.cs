/*
 * Moves the intro character from a start point chosen by screen shape to endMarker. When it
 * arrives, it starts the game through mainScript and destroys itself.
 */
using UnityEngine;

public class StartMoveScript : MonoBehaviour
{
	public float moveSpeed = 10;
	public float rotationSpeed = 1.1f;
	public Transform startMarker;
	public Transform endMarker;
	private float startTime;
	private float journeyLength;
	public bool isMoving = false;
	public bool didCallInit = false;
	public GameObject MainCamera;
	private float screenRatio;
	// Use this for initialization
	void Awake () {
		// The float cast avoids integer division. A ratio under 0.5, under 0.7, or above picks one
		// of three positions, also written to startMarker.
		screenRatio = (float) Screen.width / Screen.height;
		Vector3 newPos;
		if(screenRatio < 0.5) {
			newPos = new Vector3(-0.65f, 11.6f, -14.7f);
		} else if(screenRatio < 0.7) {
			newPos = new  Vector3(-0.6f, 13f, -15.74f);
		} else {
			newPos = new Vector3(-0.7f, 10.4f, -13.5f);
		}
        startMarker.position = newPos;
        
        
        transform.position = newPos;
	}
    
    void Start() {
        GetComponent<playerSkinScript> ().ChangeNow();    

    }

public void moveChar() {
	isMoving = true;
	startTime = Time.time;
	journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
	
}

	// Update is called once per frame
	void Update () {
		if (isMoving) {
			float distance = (Time.time - startTime)*moveSpeed;
			float fracJourney = distance/journeyLength;

			// Lerp clamps at 1, so with the factor 20 the character arrives after covering a
			// twentieth of journeyLength. For example, length 10 at moveSpeed 10 takes 0.05 s.
			transform.position = Vector3.Lerp(startMarker.position, endMarker.position, fracJourney*20);
			float elapsed = Time.time - startTime;
			transform.rotation = Quaternion.Lerp(startMarker.rotation, endMarker.rotation,elapsed * 1.8f);
		}

		if(transform.position == endMarker.position) {
			isMoving = false;
			if(!didCallInit)
			{
				MainCamera.GetComponent<mainScript>().StartPlaying();
				Destroy(gameObject);		
			}		
		}
	}
}
