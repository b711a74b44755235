using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the question of every category scene: the level counters (each starts at 1, so level - 1
/// are solved), the 20 second timer and the start of each question. Other scripts raise flags
/// (NewLevelStarted, BonusController.SkipQuestion and EliminateAnswer); Update consumes and clears
/// them.
/// </summary>
public class GameController : MonoBehaviour
{
    public static int Level = 1;
    public static int LevelCountries = 1;
    public static int LevelHistory = 1;
    public static int LevelGenelKultur = 1;
    public static int LevelCografya = 1;
    public static int LevelSinema = 1;
    public static int LevelSpor = 1;
    public static int LevelMuzik = 1;
    public static int LevelBilim = 1;

    public static float LevelTimer;
    public static bool LevelCompleted;
    public static bool LifeReduced;
    public static bool NewLevelStarted;

    public Text TimerText;
    public GameObject CorrectScreen;
    public TextAsset xmlRawFile;

    Scene m_Scene;
    float restartTimer;
    bool outOfLives;

    /// <summary>The level counter of a category scene; Logos uses Level.</summary>
    public static ref int SceneLevel(string sceneName)
    {
        switch (sceneName)
        {
            case "Countries": return ref LevelCountries;
            case "History": return ref LevelHistory;
            case "GenelKultur": return ref LevelGenelKultur;
            case "Cografya": return ref LevelCografya;
            case "Sinema": return ref LevelSinema;
            case "Spor": return ref LevelSpor;
            case "Muzik": return ref LevelMuzik;
            case "Bilim": return ref LevelBilim;
            default: return ref Level;
        }
    }

    void Start()
    {
        m_Scene = SceneManager.GetActiveScene();
        // CategoryCompleted leaves time stopped.
        Time.timeScale = 1;
        StartQuestion();
    }

    void Update()
    {
        if (NewLevelStarted)
        {
            NewLevelStarted = false;
            StartQuestion();
        }

        if (BonusController.SkipQuestion)
        {
            BonusController.SkipQuestion = false;
            SceneLevel(m_Scene.name)++;
            SaveLoadController.Save();
            StartQuestion();
        }

        if (BonusController.EliminateAnswer)
        {
            BonusController.EliminateAnswer = false;
            EliminateWrongAnswer();
        }

        // Lives bought back after running out start the question again.
        if (DemoScript.TotalLifeRightNow <= 0)
        {
            outOfLives = true;
        }
        else if (outOfLives)
        {
            outOfLives = false;
            StartQuestion();
        }

        if (LevelCompleted == false && DemoScript.TotalLifeRightNow > 0 && LevelTimer > 0)
        {
            LevelTimer -= Time.deltaTime;
            if (LevelTimer <= 0)
            {
                LevelTimer = 0;
                DemoScript.TotalLifeRightNow--;
                LifeReduced = true;
                restartTimer = 2;
            }
        }
        TimerText.text = ((int)LevelTimer).ToString();

        // Two seconds after a time-out the same question starts over, if a life is left.
        if (restartTimer > 0)
        {
            restartTimer -= Time.deltaTime;
            if (restartTimer <= 0 && DemoScript.TotalLifeRightNow > 0)
            {
                StartQuestion();
            }
        }
    }

    void StartQuestion()
    {
        LevelTimer = 20;
        LevelCompleted = false;
        LifeReduced = false;
        restartTimer = 0;
        Image01Controller.WrongAnswer = false;
        Image02Controller.WrongAnswer = false;
        Image03Controller.WrongAnswer = false;
        Image01Controller.prepareImage = true;
        Image02Controller.prepareImage = true;
        Image03Controller.prepareImage = true;
        QuestionController.prepareImage = true;
        QuestionManager.BringNextQuestion = true;
        HealthController.ClearWrongAnswers = true;
        BonusController.EliminatedUsedFor = 0;
        BrokenHearth.TimerStarted = false;
        BrokenHearth.BrokenHearthSoundPlayed = false;
        CorrectScreen.SetActive(false);
    }

    /// <summary>Counts a use and marks one wrong answer that is not marked yet, picked at random; no life is taken.</summary>
    void EliminateWrongAnswer()
    {
        BonusController.EliminatedUsedFor++;
        int rightAnswer = AnswerChecker.RightAnswer(xmlRawFile, SceneLevel(m_Scene.name));
        List<int> unmarked = new List<int>();
        for (int position = 1; position <= 3; position++)
        {
            if (position != rightAnswer && AnswerChecker.IsMarked(position) == false)
            {
                unmarked.Add(position);
            }
        }
        if (unmarked.Count == 0)
        {
            return;
        }
        BonusController.EliminateRandomizer = unmarked[Random.Range(0, unmarked.Count)];
        AnswerChecker.Mark(BonusController.EliminateRandomizer);
        BonusController.EliminateRandomizerUsed = BonusController.EliminateRandomizer;
    }
}
