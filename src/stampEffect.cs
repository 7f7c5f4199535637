/*
 * Plays a stamp effect. When a nonzero lastScore is stored, the element starts at startScale and
 * shrinks to 1 at 20 per second, so 4 reaches 1 in 0.15 s. A score of 0 shows it at scale 1 with
 * no animation.
 */
using UnityEngine;

public class stampEffect : MonoBehaviour {
	float currentScale;
	public float startScale = 4f;
	// Use this for initialization
	void Start () {
		int lastScore = PlayerPrefs.GetInt ("lastScore", 0);

		if(lastScore == 0)
		{
		currentScale = 1f;
		GetComponent<RectTransform>().localScale = new Vector3(currentScale, currentScale, currentScale);
		}
		else
		{
		currentScale = startScale;
		GetComponent<RectTransform>().localScale = new Vector3(startScale, startScale, startScale);
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		if(currentScale > 1f) {

		currentScale -= 20 * Time.deltaTime;
		if(currentScale < 1f)
		{
			currentScale = 1;
		}
		GetComponent<RectTransform>().localScale = new Vector3(currentScale, currentScale, currentScale);
		}
	}
}
