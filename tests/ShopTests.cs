/*
 * Tests the diamond shop against a store interface whose product list each test chooses: loading
 * until products exist, per-product price labels and buttons, and purchases that credit diamonds
 * only once the store reports payment. The Shop helper wires every UI field the shop touches and
 * runs one zero-length step before returning.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : EngineTest
{
    static ShopScript Shop(params O7Purchase[] products)
    {
        // The static store interface is replaced before the shop is added, so the first step sees
        // only this test's product list.
        mainScript.O7VesselInterface = new O7VesselInterface();
        mainScript.O7VesselInterface.Store.Products = products;
        Music();
        var shop = Add<mainScript>("Main Camera").gameObject.AddComponent<ShopScript>();
        shop.coinTextObject = Add<Text>("Coins").gameObject;
        shop.coinTextObject.AddComponent<DiamondsHandler>();
        shop.waitingPanel = new GameObject("Waiting");
        shop.coinsModal = new GameObject("Coins Modal");
        shop.coinNumber = Add<Text>("Coin Number");
        shop.contentPanel = new GameObject("Content");
        shop.loadingPanel = new GameObject("Loading");
        shop.btnCoins100 = Add<Button>("Buy 1000");
        shop.btnCoins500 = Add<Button>("Buy 2500");
        shop.btnCoins2000 = Add<Button>("Buy 8000");
        shop.coins100 = Add<Text>("Price 1000");
        shop.coins500 = Add<Text>("Price 2500");
        shop.coins2000 = Add<Text>("Price 8000");
        Host.Step(0);
        return shop;
    }

    [Fact]
    public void LoadingUntilTheStoreListsProducts()
    {
        var shop = Shop();
        Assert.True(shop.loadingPanel.activeSelf);
        Assert.False(shop.contentPanel.activeSelf);
    }

    [Fact]
    public void PricesShowWhereKnownAndNotAvailableElsewhere()
    {
        // The second product has no localised price, which is the case that must show "N/A" and
        // disable its button.
        var shop = Shop(new O7Purchase { purchaseId = "com.dalderix.dtte.1000.diamonds", localisedPrice = "0,99 €" },
            new O7Purchase { purchaseId = "com.dalderix.dtte.2500.diamonds" });
        Assert.True(shop.contentPanel.activeSelf);
        Assert.False(shop.loadingPanel.activeSelf);
        Assert.Equal("0,99 €", shop.coins100.text);
        Assert.True(shop.btnCoins100.enabled);
        Assert.Equal("N/A", shop.coins500.text);
        Assert.False(shop.btnCoins500.enabled);
    }

    [Fact]
    public void PurchaseAddsDiamondsOnlyWhenTheStoreConfirms()
    {
        var shop = Shop(new O7Purchase { purchaseId = "com.dalderix.dtte.1000.diamonds", localisedPrice = "0,99 €" });
        Assert.Equal("0", shop.coinTextObject.GetComponent<Text>().text);

        // Without the paid flag the purchase neither credits diamonds nor opens the modal.
        shop.buyCoins(1000);
        Assert.Equal(0, PlayerPrefs.GetInt("diamonds"));
        Assert.False(shop.coinsModal.activeSelf);

        // After the flag, buying 1000 adds 1000 to the saved total, refreshes the coin label
        // through DiamondsHandler and shows "+1000" in the modal.
        mainScript.O7VesselInterface.Store.SetPaidForTest(true);
        shop.buyCoins(1000);
        Assert.Equal(1000, PlayerPrefs.GetInt("diamonds"));
        Assert.Equal("1000", shop.coinTextObject.GetComponent<Text>().text);
        Assert.True(shop.coinsModal.activeSelf);
        Assert.Equal("+1000", shop.coinNumber.text);

        shop.closeModal();
        Assert.False(shop.coinsModal.activeSelf);
    }
}
