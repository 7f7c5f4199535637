using UnityEngine;

/// <summary>
/// On the wheel scene's main camera: one spin, landing on an angle saved before it starts, and its
/// prize.
/// </summary>
public class WheelScript : MonoBehaviour {
	public bool canSpin = true;
	// Prizes of the wheel's 8 spaces of 45 degrees, in the order the wheel turns them under the pointer.
	public int[] prizes = { 10, 50, 20, 100, 10, 200, 20, 500 };
	public GameObject coinTextObject;

	public void SetSpinningState () {
		canSpin = false;
		// Three whole turns plus one of the 8 spaces.
		PlayerPrefs.SetInt("wheelRotation", 3 * 360 + 45 * Random.Range(0, 8));
	}

	public void OnSpinEnd () {
		int space = PlayerPrefs.GetInt("wheelRotation") % 360 / 45;
		PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds", 0) + prizes[space]);
		coinTextObject.GetComponent<DiamondsHandler>().updateDiamonds();
	}
}
