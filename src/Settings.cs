using UnityEngine;

public class Settings : MonoBehaviour
{
	public GameObject soundOnImg;
	public GameObject soundOffImg;
	public GameObject soundEffectsOnImg;
	public GameObject soundEffectsOffImg;

	// Use this for initialization
	void Start ()
	{
		// Sound
		// PlayerPrefs holds the flag as an int; only exactly 1 counts as on, so any other stored
		// value shows the off image.
		var soundBool = PlayerPrefs.GetInt("soundOn",1) == 1;
		soundOnImg.SetActive (soundBool);
		soundOffImg.SetActive (!soundBool);

		// Sound Effects
		var soundEffectsBool = PlayerPrefs.GetInt("SoundEffectsOn",1) == 1;
		soundEffectsOnImg.SetActive (soundEffectsBool);
		soundEffectsOffImg.SetActive (!soundEffectsBool);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Expects 1 or 0; any other value hides both images while still being saved.
	/// </summary>
	public void SetSound(int soundOn)
	{
		PlayerPrefs.SetInt("soundOn", soundOn);
		GameObject.FindGameObjectWithTag("music").GetComponent<BackgroundMusicService>().setSound();
		soundOnImg.SetActive(soundOn==1);
		soundOffImg.SetActive (soundOn==0);
	}

	public void SetSoundEffects(int soundEffectsOn)
	{
		PlayerPrefs.SetInt("SoundEffectsOn", soundEffectsOn);
		soundEffectsOnImg.SetActive(soundEffectsOn==1);
		soundEffectsOffImg.SetActive (soundEffectsOn==0);
	}

    public void GooglePlayConnect()
    {
    }

    public void GoToPrivacyURL()		
	{		
		Application.OpenURL("https://studio.example/privacy");		
	}		
			
	public void GoToLegalURL()		

	{		
		Application.OpenURL("https://studio.example/legal");		
	}		
			
	public void GoToContactURL()		
	{		
		Application.OpenURL("https://studio.example/contact");		
	}		
}
