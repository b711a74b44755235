/*
 * Checks that the save file in Play's temporary folder carries progress, locks, gold, helper
 * charges, ad settings and tutorial flags across Restart. It also checks that a damaged file falls
 * back to a new game, and that the banner and interstitial follow the saved ad settings.
 */
using System.IO;
using Xunit;

public class SaveTests : Play
{
    [Fact]
    public void EverySavedValueSurvivesARestart()
    {
        // Every field gets its own value from 2 to 15, so a value saved or loaded into the wrong
        // field fails the comparison.
        GameController.Level = 2; GameController.LevelCountries = 3; GameController.LevelHistory = 4;
        GameController.LevelGenelKultur = 5; GameController.LevelCografya = 6; GameController.LevelSinema = 7;
        GameController.LevelSpor = 8; GameController.LevelMuzik = 9; GameController.LevelBilim = 10;
        LevelController.LockedMuzik = false; LevelController.LockedBilim = false;
        GoldController.TotalGold = 11;
        BonusController.SlowTimerAmount = 12; BonusController.EliminateAnswerAmount = 13; BonusController.SkipQuestionAmount = 14;
        AdManager.RemoveAds = true; AdManager.adCounter = 15;
        TutorialScript.LogoTutorialShowed = true; TutorialScript.CountryTutorialShowed = true;
        SaveLoadController.Save();

        Restart();
        Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new[] { GameController.Level, GameController.LevelCountries,
            GameController.LevelHistory, GameController.LevelGenelKultur, GameController.LevelCografya,
            GameController.LevelSinema, GameController.LevelSpor, GameController.LevelMuzik, GameController.LevelBilim });
        Assert.False(LevelController.LockedMuzik || LevelController.LockedBilim);
        Assert.Equal(new[] { 11, 12, 13, 14, 15 }, new[] { GoldController.TotalGold, BonusController.SlowTimerAmount,
            BonusController.EliminateAnswerAmount, BonusController.SkipQuestionAmount, AdManager.adCounter });
        Assert.True(AdManager.RemoveAds && TutorialScript.LogoTutorialShowed && TutorialScript.CountryTutorialShowed);
    }

    [Fact]
    public void SolvedLevelsShowOnTheMenuAfterARestart()
    {
        Do("open History");
        Do("tap Button02DownState");

        // Restart returns the main menu, where one solved History level reads 1 / 100.
        Assert.Contains("text LevelTextHistory: 1 / 100", Restart());
    }

    [Fact]
    public void ADamagedSaveFileIsIgnored()
    {
        // The JSON is cut off mid-value and cannot be parsed. The expected 0 / 80 and 0 gold show
        // that none of its 40 levels was taken.
        File.WriteAllText(Path.Combine(SaveFolder, "playerInfo.dat"), "{\"PlayerLevelLogos\": 40, \"PlayerGold\":");

        string screen = Restart();
        Assert.Contains("text LevelTextLogos: 0 / 80", screen);
        Assert.Contains("text GoldText: 0", screen);
    }

    [Fact]
    public void EachTutorialShowsOnceAcrossRestarts()
    {
        Assert.Contains("shown: TutorialPanel", Do("open Logos"));
        // A second open in the same run skips the panel. After Restart the saved flag still skips
        // it for Logos, while Countries shows its own.
        Assert.DoesNotContain("TutorialPanel", Do("open Logos"));

        Restart();
        Assert.DoesNotContain("TutorialPanel", Do("open Logos"));
        Assert.Contains("shown: TutorialPanel", Do("open Countries"));
    }

    [Fact]
    public void AdsStartOnceWithABannerAndAnInterstitialEveryTwentySolvedLevels()
    {
        string screen = Restart();
        Assert.Contains("Ads: initialized", screen);
        Assert.Contains("Ads: banner ca-app-pub-0000000000000000/0000000000 loaded at the Bottom", screen);
        // Ads start once per run, not once per screen.
        Assert.DoesNotContain("Ads: initialized", Do("open History"));

        // At 19 the next solve is the twentieth, which shows the interstitial and saves the
        // counter back as 0.
        AdManager.adCounter = 19;
        Assert.Contains("Ads: interstitial ca-app-pub-0000000000000000/0000000000 shown", Do("tap Button02DownState"));
        Assert.Equal(0, Saved("adCounter").GetInt32());
    }

    [Fact]
    public void RemovedAdsShowNoBannerNorInterstitial()
    {
        AdManager.RemoveAds = true;
        // 25 is past the interstitial point, yet with ads removed nothing shows and the counter is
        // not reset.
        AdManager.adCounter = 25;
        SaveLoadController.Save();

        string screen = Restart();
        Assert.DoesNotContain("Ads: banner", screen);
        Assert.DoesNotContain("Ads:", Do("wait 1"));
        Assert.Equal(25, AdManager.adCounter);
    }
}
