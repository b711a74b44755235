/*
 * Checks buying helpers with gold, a store that declines every purchase and restore, and how a
 * completed purchase adds gold and removes ads.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : Play
{
    [Fact]
    public void HelpersAreBoughtWithGold()
    {
        Do("open Store");
        Assert.Contains("shown: NotEnoughGoldForBonus", Do("tap BuyBonus01"));

        GoldController.TotalGold = 2000;
        // BuyBonus01 costs 450, so 2000 leaves 1550. The next two together take 1250, leaving 300.
        string screen = Do("tap BuyBonus01");
        Assert.Contains("shown: PurchaseSuccess", screen);
        Assert.Contains("text GoldText: 1550", screen);
        Assert.DoesNotContain("PurchaseSuccess", Do("tap CloseStoreSuccessScreen"));
        Do("tap BuyBonus02");
        Assert.Contains("text GoldText: 300", Do("tap BuyBonus03"));
        Assert.Equal(new[] { 9, 9, 8 }, new[] { BonusController.SlowTimerAmount, BonusController.EliminateAnswerAmount, BonusController.SkipQuestionAmount });
        Assert.Equal(300, Saved("PlayerGold").GetInt32());

        // With 300 gold BuyBonus03 is refused and the count stays at 8.
        Assert.Contains("text GoldText: 300", Do("tap BuyBonus03"));
        Assert.Equal(8, BonusController.SkipQuestionAmount);
    }

    [Fact]
    public void TheStoreStandInDeclinesEveryPurchaseAndRestore()
    {
        string screen = Do("open Store");
        Assert.Contains("OnInitialized: PASS", screen);
        // The store returns no price, so the price text is empty.
        Assert.Contains("text priceText35000g: \n", screen);

        screen = Do("tap Buy4100Gold");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'hangissi_4100g'", screen);
        Assert.Contains("text GoldText: 0", screen);
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform", Do("tap RestorePurchases"));
    }

    [Fact]
    public void ACompletedPurchaseAddsGoldAndFrom4100UpRemovesAds()
    {
        Do("open Store");
        // ProcessPurchase is called directly on the Purchaser found among the engine objects,
        // bypassing the declined buy.
        Purchaser purchaser = Engine.Objects.Find(o => o.name == "Purchaser").GetComponent<Purchaser>();

        purchaser.ProcessPurchase(new PurchaseEventArgs(new Product("hangissi_2000g")));
        Assert.Equal(2000, GoldController.TotalGold);
        Assert.False(AdManager.RemoveAds);

        // The 2000 pack leaves ads on. The 4100 pack adds its gold, 2000 + 4100 = 6100, and saves
        // ads as removed.
        purchaser.ProcessPurchase(new PurchaseEventArgs(new Product("hangissi_4100g")));
        Assert.Equal(6100, GoldController.TotalGold);
        Assert.True(Saved("PlayerRemoveAds").GetBoolean());
    }
}
