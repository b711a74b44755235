/*
 * Drives the freeze, skip and eliminate helpers through Play's text host. It checks the screen
 * lines, the timer and the saved level each helper produces, and that a helper with no charges
 * opens the store.
 */
using Xunit;

public class HelperTests : Play
{
    [Fact]
    public void FreezeSlowsTimeToATenthForAboutTwentySeconds()
    {
        Do("open History");
        string screen = Do("tap SlowThingsDownState");
        Assert.Contains("sound: FreezeSound", screen);
        Assert.Contains("animator FrozenAnimation: FrozenStart", screen);
        Assert.Contains("text SlowAmountText: 3", screen);

        // The timer starts at 19, and at a tenth of speed ten seconds take about one second off
        // it.
        Assert.Contains("text TimerText: 18", Do("wait 10"));
        // By now the freeze is over: twenty frozen seconds cost about 2 and one normal second
        // about 1, so 19 - 2 - 1 = 16.
        screen = Do("wait 11");
        Assert.DoesNotContain("FrozenStart", screen);
        Assert.Contains("text TimerText: 16", screen);
        Assert.Equal(1, UnityEngine.Time.timeScale);
    }

    [Fact]
    public void AFreezeCutShortBySolvingCanBeUsedAgain()
    {
        Do("open History");
        Do("tap SlowThingsDownState");
        // Solving and moving on ends the freeze early, and the helper must still work on the next
        // question.
        Do("tap Button02DownState");
        Do("tap NextButtonDownState");

        Assert.Contains("sound: FreezeSound", Do("tap SlowThingsDownState"));
    }

    [Fact]
    public void SkipMovesOnWithoutGold()
    {
        Do("open History");
        string screen = Do("tap SkipQuestionDownState");
        Assert.Contains("text QuestionText: Türkiye Cumhuriyeti hangi yıl ilan edildi?", screen);
        Assert.Contains("text SkipQuestionText: 2", screen);
        Assert.Contains("text GoldText: 0", screen);
        Assert.Equal(2, Saved("PlayerLevelHistory").GetInt32());
    }

    [Fact]
    public void EliminateMarksOnlyUnmarkedWrongAnswersAtMostTwice()
    {
        Do("open History");
        // The wrong tap has already faded Answer01, so eliminate must pick Answer03 and leave the
        // right Answer02 unfaded.
        Do("tap Button01DownState");

        string screen = Do("tap EliminateAnswerDownState");
        Assert.Contains("text Answer03: 1923 (faded)", screen);
        Assert.Contains("text Answer02: 1453\n", screen);
        Assert.Contains("text EliminateAnswerText: 3", screen);
        Assert.Contains("text LifeText: 4", screen);

        screen = Do("tap EliminateAnswerDownState");
        Assert.Contains("text Answer02: 1453\n", screen);
        Assert.Contains("text EliminateAnswerText: 2", screen);
        // A third use on the same question is refused, so the count stays at 2.
        Assert.Contains("text EliminateAnswerText: 2", Do("tap EliminateAnswerDownState"));
    }

    [Theory]
    [InlineData("SlowThingsDownState")]
    [InlineData("SkipQuestionDownState")]
    [InlineData("EliminateAnswerDownState")]
    public void AHelperWithNoChargeOpensTheStore(string helper)
    {
        // All three charges are zeroed before the category opens, so whichever helper is tapped
        // finds none.
        BonusController.SlowTimerAmount = 0;
        BonusController.SkipQuestionAmount = 0;
        BonusController.EliminateAnswerAmount = 0;
        Do("open History");

        Assert.Contains("[Store]", Do("tap " + helper));
    }
}
