using UnityEngine;
using UnityEngine.UI;

public class levelsGrid : MonoBehaviour {
	public Button[] levelButtons;

	/// <summary>
	/// Levels up to the saved "levelReached" can be clicked; the rest stay visible but disabled.
	/// </summary>
	public void RefreshLevels () {
		int levelReached = PlayerPrefs.GetInt("levelReached", 1);
		for (int i = 0; i < levelButtons.Length; i++) {
			levelButtons[i].enabled = i < levelReached;
		}
	}
}
