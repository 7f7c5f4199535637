/*
 * Shows the in-app diamond shop. Start fills the three price labels from
 * mainScript.shopPurchaseList, or shows the loading panel while that list is empty. buyCoins plays
 * a click, puts the amount into the reward modal and asks the store to buy. OnBuyFinished then
 * refreshes the diamond counter and opens that modal, which closeModal hides.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopScript : MonoBehaviour
{
	public GameObject coinTextObject;

	public GameObject waitingPanel;
	public GameObject coinsModal;

	public Text coinNumber;

	public GameObject contentPanel;
	public GameObject loadingPanel;

    /*** Price Buttons ***/
	public Button btnCoins100;		//reference to buy buttons
	public Button btnCoins500;
	public Button btnCoins2000;

	/*** Price Texts ***/
	public Text coins100;
	public Text coins500;
	public Text coins2000;

	// Use this for initialization
	void Start ()
	{
		setupShopPrices ();
		waitingPanel.SetActive (false);
		coinsModal.SetActive (false);
	}

	public void buyCoins(int coins)
	{
		GameObject.FindGameObjectWithTag("music").GetComponent<BackgroundMusicService>().playSoundButton();
		coinNumber.text = "+" + coins;
		// The product id is built from the coins argument, so the value passed must match the
		// number inside one of the ids setupShopPrices checks.
		mainScript.O7VesselInterface.Store.PerformBuy("com.dalderix.dtte." + coins + ".diamonds");
	}

	public void OnBuyFinished() {
		coinTextObject.GetComponent<DiamondsHandler>().updateDiamonds();
		coinsModal.SetActive (true);
	}

	public void closeModal()
	{
		coinsModal.SetActive (false);
	}

	public void setupShopPrices() {
        // A null or empty list keeps the prices hidden behind the loader; calling this public
        // method again once the list has entries swaps them.
        if (mainScript.shopPurchaseList != null && mainScript.shopPurchaseList.Length > 0)
        {
			contentPanel.SetActive(true);
			loadingPanel.SetActive(false);
			// Set button prices to localised prices from App Store/ Google Play
			for (int i = 0; i < mainScript.shopPurchaseList.Length; i++) {
			if (mainScript.shopPurchaseList[i].purchaseId == "com.dalderix.dtte.1000.diamonds") {
				// A matched product without a localised price shows "N/A" and its button component
				// is disabled. List entries with any other id are skipped.
				if (mainScript.shopPurchaseList[i].localisedPrice != null) {
					coins100.text = mainScript.shopPurchaseList[i].localisedPrice;
					btnCoins100.enabled = true;
				} else {
					coins100.text = "N/A";
					btnCoins100.enabled = false;
				}
			} else if (mainScript.shopPurchaseList[i].purchaseId == "com.dalderix.dtte.2500.diamonds") {
				if (mainScript.shopPurchaseList[i].localisedPrice != null) {
					coins500.text = mainScript.shopPurchaseList[i].localisedPrice;
					btnCoins500.enabled = true;
				} else {
					coins500.text = "N/A";
					btnCoins500.enabled = false;
				}
			} else if (mainScript.shopPurchaseList[i].purchaseId == "com.dalderix.dtte.8000.diamonds") {
				if (mainScript.shopPurchaseList[i].localisedPrice != null) {
					coins2000.text = mainScript.shopPurchaseList[i].localisedPrice;
					btnCoins2000.enabled = true;
				} else {
					coins2000.text = "N/A";
					btnCoins2000.enabled = false;
				}
			}
			}
		} else {
			contentPanel.SetActive(false);
			loadingPanel.SetActive(true);
		}	
	}
}
