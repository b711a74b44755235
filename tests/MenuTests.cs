/*
 * Checks the main menu's progress per category, its completed badges, locks and ranking, the store
 * and return buttons, and that mistyped lines change nothing.
 */
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuShowsProgressCompletedBadgesAndLocks()
    {
        string screen = Do("open MainMenu");
        Assert.Contains("text LevelTextLogos: 0 / 80", screen);
        Assert.Contains("shown: LockedMuzikIcon", screen);
        Assert.Contains("shown: LockedBilimIcon", screen);

        // Level 81 is one past the 80 Logos levels, so Logos shows as completed. Unlocking Bilim
        // swaps its lock for its 0 / 50 counter.
        GameController.Level = 81;
        LevelController.LockedBilim = false;
        screen = Do("open MainMenu");
        Assert.Contains("shown: LevelLogosCompleted", screen);
        Assert.DoesNotContain("LockedBilimIcon", screen);
        Assert.Contains("text LevelTextBilim: 0 / 50", screen);
    }

    [Fact]
    public void RankingShowsSolvedLevelsAndTheirRank()
    {
        string screen = Do("open MainMenu");
        Assert.Contains("text rankingText: 0", screen);
        Assert.Contains("image Ranking: Rank01, alpha 1", screen);

        // LevelHistory counts from 1, so 51 means 50 solved levels, which is enough for the second
        // rank.
        GameController.LevelHistory = 51;
        screen = Do("open MainMenu");
        Assert.Contains("text rankingText: 50", screen);
        Assert.Contains("image Ranking: Rank02, alpha 1", screen);
    }

    [Fact]
    public void ButtonsLeadToTheStoreAndBack()
    {
        Do("open Logos");
        Assert.Contains("[Store]", Do("tap BuyMoreGold"));
        Assert.Contains("[MainMenu]", Do("tap ReturnMainMenu"));
    }

    [Fact]
    public void AMistypedLineChangesNothing()
    {
        Assert.Contains("not understood", Do("open Lgoos"));
        Assert.Contains("not understood", Do("tap Nothing"));
        // A zero wait just reprints the current screen, which is still the main menu.
        Assert.Contains("[MainMenu]", Do("wait 0"));
    }
}
