/*
 * Button handlers that play a click sound through the music object, then load the play or menu
 * scene, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class restartScript : MonoBehaviour {

	void Start () {
	}
	void Update () {
	}
	public void restart(){
		// Needs an object tagged music that carries a BackgroundMusicService component.
		GameObject.FindGameObjectWithTag("music").GetComponent<BackgroundMusicService>().playSoundButton();
		SceneManager.LoadScene("play", LoadSceneMode.Single);
	}
	public void highscores(){
		GameObject.FindGameObjectWithTag("music").GetComponent<BackgroundMusicService>().playSoundButton();
		SceneManager.LoadScene("menu", LoadSceneMode.Single);
	}
}
