/*
 * Moves the menu's player object back and forth along x between two borders and shows the saved
 * best score.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menuScript : MonoBehaviour {
	public GameObject playerObject;
	public float leftBorder;
	public float rightBorder;
	public float currentZ;
	public float locationX;
	public float sizeX;
	public float score;
	public Text yourBest;
	public float moveSpeed;
	
	
	void Start () {
		moveSpeed = 3;
		leftBorder = -5;
		rightBorder = 5;
		
		// Update moves by Time.deltaTime, so a time scale of zero left over from earlier would
		// freeze the movement.
		Time.timeScale = 1.0f;
		currentZ = -5;
		score = 0;
		yourBest.text = "Your Best: " + PlayerPrefs.GetInt("highScore", 0);
	}
	
	void Update () {
			playerObject.transform.Translate(Vector3.right * Time.deltaTime *moveSpeed);
			
			// Turns 0.5 inside each border: with leftBorder -5, speed flips once x drops below
			// -4.5.
			if (playerObject.transform.position.x < leftBorder + 0.5){ 
			 moveSpeed *= -1;
			}
			if (playerObject.transform.position.x > rightBorder - 0.5){
			moveSpeed *= -1;
			}
			
			
	}
}
