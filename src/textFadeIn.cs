using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class textFadeIn : MonoBehaviour {

	// Use this for initialization
	float countdown;
	void Start () {
		
		StartCoroutine (FadeTextToFullAlpha (0.2f, GetComponent<Text>()));
		// Counted in frames, not seconds, so the fade-out starts 10 frames after Start whatever
		// the frame rate.
		countdown = 60.0f;
	}
	
	// Update is called once per frame
	void Update () {
		countdown = countdown - 1;
		if(countdown == 50) {
		StartCoroutine (FadeTextToZeroAlpha (0.8f, GetComponent<Text>()));
		}
	}
	public IEnumerator FadeTextToFullAlpha(float t, Text i){
		i.color = new Color(i.color.r, i.color.g, i.color.b, 0);
		// Alpha can overshoot 1 by one frame's step; Color keeps the value as given.
		while (i.color.a < 1.0f) {
			i.color = new Color(i.color.r, i.color.g, i.color.b, i.color.a + (Time.deltaTime / t));
			yield return null;
		}
	}
	public IEnumerator FadeTextToZeroAlpha(float t, Text i){
		i.color = new Color(i.color.r, i.color.g, i.color.b, 1);
		while (i.color.a > 0.0f) {
			i.color = new Color(i.color.r, i.color.g, i.color.b, i.color.a - (Time.deltaTime / t));
			yield return null;
		}
	}
}
