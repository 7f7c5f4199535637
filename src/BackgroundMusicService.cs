using UnityEngine;

/// <summary>
/// On the object tagged "music": the background music and the effect sounds, each following its
/// saved setting, where only exactly 1 counts as on.
/// </summary>
public class BackgroundMusicService : MonoBehaviour {
	public AudioSource music;
	public AudioSource buttonSound;
	public AudioSource wheelTickSound;

	void Start () {
		setSound();
		music.Play();
	}

	public void setSound () {
		music.mute = PlayerPrefs.GetInt("soundOn", 1) != 1;
	}

	public void playSoundButton () {
		if (PlayerPrefs.GetInt("SoundEffectsOn", 1) == 1) {
			buttonSound.Play();
		}
	}

	public void playSoundWheelTick () {
		if (PlayerPrefs.GetInt("SoundEffectsOn", 1) == 1) {
			wheelTickSound.Play();
		}
	}
}
