using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// On the play scene's main camera: starts the run, ends it in the game-over review, and holds the
/// store that the shop buys through.
/// </summary>
public class mainScript : MonoBehaviour {
	public enum GameState { Intro, Playing, Overlay }

	public static O7VesselInterface O7VesselInterface = new O7VesselInterface();
	public static O7Purchase[] shopPurchaseList;

	public GameObject player;
	public int score;
	public GameState gameState = GameState.Intro;

	void Awake () {
		// Before the shop's Start, which shows these prices.
		shopPurchaseList = O7VesselInterface.Store.Products;
		O7VesselInterface.Store.OnBuySuccess = OnBuySuccess;
	}

	void OnBuySuccess (string productId) {
		// Product ids read "com.dalderix.dtte.N.diamonds" for N diamonds.
		int diamonds = int.Parse(productId.Split('.')[3]);
		PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds", 0) + diamonds);
		GetComponent<ShopScript>().OnBuyFinished();
	}

	public void StartPlaying () {
		gameState = GameState.Playing;
		Instantiate(player);
	}

	public void goToGameOverReview () {
		PlayerPrefs.SetInt("lastScore", score);
		if (score > PlayerPrefs.GetInt("highScore", 0)) {
			PlayerPrefs.SetInt("highScore", score);
		}
		SceneManager.LoadScene("gameOver", LoadSceneMode.Single);
	}

	public void ToggleGameStateToOverlay () {
		gameState = gameState == GameState.Overlay ? GameState.Playing : GameState.Overlay;
	}
}
