/*
 * Fades its Text in over 0.2 s when it starts, then fades it out over 0.8 s shortly afterwards.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class textFadeIn : MonoBehaviour {

	// Use this for initialization
	float countdown;
	void Start () {
		
		StartCoroutine (FadeTextToFullAlpha (0.2f, GetComponent<Text>()));
		countdown = 60.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// countdown counts frames, not seconds. It falls by 1 per Update, so the fade-out starts
		// on the tenth frame and never again, since the value keeps dropping.
		countdown = countdown - 1;
		if(countdown == 50) {
		StartCoroutine (FadeTextToZeroAlpha (0.8f, GetComponent<Text>()));
		}
	}
	public IEnumerator FadeTextToFullAlpha(float t, Text text){
		text.color = new Color(text.color.r, text.color.g, text.color.b, 0);
		while (text.color.a < 1.0f) {
			text.color = new Color(text.color.r, text.color.g, text.color.b, text.color.a + (Time.deltaTime / t));
			yield return null;
		}
	}
	/// <summary>
	/// Alpha is set to 1 first, so the fade-out always starts from fully visible.
	/// </summary>
	public IEnumerator FadeTextToZeroAlpha(float t, Text text){
		text.color = new Color(text.color.r, text.color.g, text.color.b, 1);
		while (text.color.a > 0.0f) {
			text.color = new Color(text.color.r, text.color.g, text.color.b, text.color.a - (Time.deltaTime / t));
			yield return null;
		}
	}
}
