using System.IO;
using System.Xml;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The nine answer checkers, one a category, each with its own WhichButtonPressed and ShouldICheck.
/// An answer button writes the position, then raises ShouldICheck; Update checks it once and
/// clears the flag.
/// </summary>
public class AnswerChecker<T> : AnswerChecker where T : AnswerChecker<T>
{
    public static int WhichButtonPressed;
    public static bool ShouldICheck;

    void Update()
    {
        if (ShouldICheck)
        {
            ShouldICheck = false;
            Check(WhichButtonPressed);
        }
    }
}

/// <summary>
/// What the checkers share: the right position for the scene's level is the last child of
/// //Questions/Question&lt;level&gt; in the category's question file.
/// </summary>
public class AnswerChecker : MonoBehaviour
{
    public TextAsset xmlRawFile;
    public GameObject CorrectScreen;

    /// <summary>Right: the level is solved, with 20 gold. Wrong: the position is marked and a life is taken.</summary>
    protected void Check(int position)
    {
        string sceneName = SceneManager.GetActiveScene().name;
        if (position == RightAnswer(xmlRawFile, GameController.SceneLevel(sceneName)))
        {
            GameController.LevelCompleted = true;
            GameController.SceneLevel(sceneName)++;
            GoldController.TotalGold += 20;
            AdManager.adCounter++;
            CorrectScreen.SetActive(true);
            SaveLoadController.Save();
        }
        else
        {
            Mark(position);
            DemoScript.TotalLifeRightNow--;
        }
    }

    /// <summary>The right position 1-3 for a level; 0 when the file has no such question.</summary>
    public static int RightAnswer(TextAsset questions, int level)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(questions.text));
        XmlNode question = xmlDoc.SelectSingleNode("//Questions/Question" + level);
        return question == null ? 0 : int.Parse(question.LastChild.InnerText);
    }

    public static bool IsMarked(int position)
    {
        if (position == 1) return Image01Controller.WrongAnswer;
        if (position == 2) return Image02Controller.WrongAnswer;
        return Image03Controller.WrongAnswer;
    }

    /// <summary>Marks an answer wrong: it fades, plays its wrong animation and takes no more presses.</summary>
    public static void Mark(int position)
    {
        if (position == 1) Image01Controller.WrongAnswer = true;
        if (position == 2) Image02Controller.WrongAnswer = true;
        if (position == 3) Image03Controller.WrongAnswer = true;
    }
}
