using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour
{
    private Image timerBar; // Reference to the timer bar
	private float timeLeft;
    public float maxTime = 2f;

	//Injections
	public GameObject mainCameraObject;

	// Use this for initialization
	void Start()
	{
		timerBar = GetComponent<Image>();
		timeLeft = maxTime;
	}

	// Update is called once per frame
	void Update()
	{
        // Once time runs out, goToGameOverReview is called every frame while this stays enabled.
        if (timeLeft > 0) {
            timeLeft -= Time.deltaTime;
            // Fill goes from 1 to 0; with maxTime 2, one second left gives 0.5.
            timerBar.fillAmount = timeLeft / maxTime;
        } else{
			mainCameraObject.GetComponent<mainScript>().goToGameOverReview();
		}
	}
}
