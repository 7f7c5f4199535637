using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the coin text object: shows the saved diamonds.
/// </summary>
public class DiamondsHandler : MonoBehaviour {
	void Start () {
		updateDiamonds();
	}

	public void updateDiamonds () {
		GetComponent<Text>().text = PlayerPrefs.GetInt("diamonds", 0).ToString();
	}
}
