using UnityEngine;

public class SelectBtnScript : MonoBehaviour {
	/// <summary>
	/// Each page of the character select holds one character, in skin order, so the page is the
	/// character that playerSkinScript shows.
	/// </summary>
	public void updateItemsOnPageChanged (int page) {
		PlayerPrefs.SetInt("currentChar", page);
	}
}
