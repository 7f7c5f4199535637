// Stand-in for the store SDK that mainScript.O7VesselInterface stands for (billing, not rebuilt).
// No app store is reachable here: the product list is empty until a test gives one, and a
// purchase answers unpaid unless a test's own call has set paid.
using System;

public class O7VesselInterface
{
    public O7Store Store = new O7Store();
}

public class O7Store
{
    /// <summary>The products the store lists; null until a test gives a list.</summary>
    public O7Purchase[] Products;
    /// <summary>Called with the product id of a purchase the store confirms; the game registers it.</summary>
    public Action<string> OnBuySuccess;
    bool paid;

    /// <summary>For a test's own call only.</summary>
    public void SetPaidForTest(bool paid) => this.paid = paid;

    public void PerformBuy(string productId)
    {
        if (paid)
            OnBuySuccess?.Invoke(productId);
    }
}

public class O7Purchase
{
    public string purchaseId;
    public string localisedPrice;
}
