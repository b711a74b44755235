/*
 * Plays text and picture questions through the host. It checks what right and wrong answers, a
 * timeout and an empty life count do to lives, gold, the timer and the save file. Each test starts
 * from Play's fresh state with no gold.
 */
using Xunit;

public class QuizTests : Play
{
    [Fact]
    public void TextQuizRightAnswerSolvesWrongAnswerCostsALife()
    {
        string screen = Do("open History");
        Assert.Contains("text QuestionText: İstanbul hangi yıl fethedildi?", screen);
        Assert.Contains("text Answer02: 1453", screen);

        screen = Do("tap Button01DownState");
        Assert.Contains("text Answer01: 1071 (faded)", screen);
        Assert.Contains("animator WrongAnswer01: WrongAnswer", screen);
        Assert.Contains("text LifeText: 4", screen);
        // Tapping an answer that is already faded costs no second life.
        Assert.Contains("text LifeText: 4", Do("tap Button01DownState"));

        screen = Do("tap Button02DownState");
        Assert.Contains("shown: CorrectScreen", screen);
        Assert.Contains("text GoldText: 20", screen);
        // Solving saves at once: the level goes from 1 to 2 and the 20 gold reward is written.
        Assert.Equal(2, Saved("PlayerLevelHistory").GetInt32());
        Assert.Equal(20, Saved("PlayerGold").GetInt32());
    }

    [Fact]
    public void PictureQuizShowsTheLevelsPicturesAndFadesAWrongOne()
    {
        string screen = Do("open Countries");
        Assert.Contains("image Question: 1_q, alpha 1", screen);
        Assert.Contains("image Answer03: 1_03, alpha 1", screen);

        // A wrong picture answer is dimmed to alpha 0.2 instead of being marked in text.
        Assert.Contains("image Answer01: 1_01, alpha 0.2", Do("tap Button01DownState"));
        Assert.Contains("shown: CorrectScreen", Do("tap Button02DownState"));
        Assert.Equal(2, GameController.LevelCountries);
    }

    [Fact]
    public void NextShowsTheNextQuestionWithAFullTimer()
    {
        Do("open Countries");
        // Five seconds pass first, so reading 19 on the next question shows the timer was
        // refilled.
        Do("wait 5");
        Do("tap Button02DownState");

        string screen = Do("tap NextButtonDownState");
        Assert.DoesNotContain("CorrectScreen", screen);
        Assert.Contains("image Question: 2_q, alpha 1", screen);
        Assert.Contains("image Answer01: 2_01, alpha 1", screen);
        Assert.Contains("text TimerText: 19", screen);
    }

    [Fact]
    public void TimeOutTakesALifeBreaksTheHeartAndStartsTheQuestionOver()
    {
        Do("open History");
        // The warning sound plays near the end, and four more seconds run past zero.
        Assert.Contains("sound: TimerSound", Do("wait 16.5"));

        string screen = Do("wait 4");
        Assert.Contains("animator BrokenHearth: BrokenHearth", screen);
        Assert.Contains("sound: BrokenHearthSound", screen);
        Assert.Contains("text LifeText: 4", screen);

        // Two seconds later the heart animation is gone and the same question restarts with a full
        // timer.
        screen = Do("wait 2");
        Assert.DoesNotContain("animator BrokenHearth", screen);
        Assert.Contains("text TimerText: 19", screen);
        Assert.Contains("text QuestionText: İstanbul hangi yıl fethedildi?", screen);
    }

    [Fact]
    public void TimeOutOnTheLastLifeDoesNotStartTheQuestionOver()
    {
        Do("open History");
        // With lives cut to one after opening, the timeout stops on the out-of-lives panel with
        // the timer at 0.
        DemoScript.TotalLifeRightNow = 1;

        string screen = Do("wait 25");
        Assert.Contains("text TimerText: 0", screen);
        Assert.Contains("shown: OutOfLives", screen);
    }

    [Fact]
    public void WithNoLifeLeftAnswersAreBlockedUntilALifeIsBought()
    {
        Do("open History");
        DemoScript.TotalLifeRightNow = 1;
        // This wrong tap uses the last life, so the right answer is then refused.
        Do("tap Button01DownState");

        string screen = Do("tap Button02DownState");
        Assert.Contains("shown: OutOfLives", screen);
        Assert.DoesNotContain("CorrectScreen", screen);

        Assert.Contains("shown: NotEnoughGold", Do("tap BuyLifeWithGold"));

        // A life costs 1500 here: 1600 leaves 100, lives return to 5 and the faded answers are
        // reset.
        GoldController.TotalGold = 1600;
        screen = Do("tap BuyLifeWithGold");
        Assert.Contains("text LifeText: 5", screen);
        Assert.Contains("text GoldText: 100", screen);
        Assert.DoesNotContain("OutOfLives", screen);
        Assert.DoesNotContain("(faded)", screen);
    }

    [Fact]
    public void PastItsCapACategoryShowsCompletedAndStopsTime()
    {
        // Bilim holds 50 levels. At 51 the category is completed and the timer stays at 19.
        GameController.LevelBilim = 51;
        Assert.Contains("shown: CategoryCompletedScreen", Do("open Bilim"));
        Assert.Contains("text TimerText: 19", Do("wait 3"));
    }
}
