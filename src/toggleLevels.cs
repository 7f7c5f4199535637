/*
 * Treats the levels panel as a pause menu. PauseGame plays the open animation, sets timeScale to
 * 0, refreshes the levels grid and notifies mainScript. UnpauseGame reverses this, and Escape
 * unpauses only while paused.
 */
using UnityEngine;

public class toggleLevels : MonoBehaviour
{
	public GameObject panelLevels;
	public GameObject levelsGrid;

	private bool isPaused;

	private Animator anim;

	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
		anim = panelLevels.GetComponent<Animator>();
		anim.enabled = false;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if(Input.GetKeyUp(KeyCode.Escape)) {
			if(isPaused) {
				UnpauseGame();
			}
		}
	}

	public void PauseGame()
	{
		anim.enabled = true;
		anim.Play("levelsMenuToggle");
		isPaused = true;
		Time.timeScale = 0;
		levelsGrid.GetComponent<levelsGrid> ().RefreshLevels();
		GetComponent<mainScript>().ToggleGameStateToOverlay();
	}

	public void UnpauseGame() {
		isPaused = false;
		anim.Play("levelsMenuToggleOut");
		Time.timeScale = 1;
		GetComponent<mainScript>().ToggleGameStateToOverlay();
	}
}
