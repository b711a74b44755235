/*
 * Controls the third answer choice, following the pattern of the other two image controllers with
 * suffix _03 and choice number 3. Cached state from Start feeds a per-frame Update that loads the
 * sprite once on request and keeps the alpha in step with the shared WrongAnswer flag, while
 * Button03DownState passes a valid press to the scene's checker.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Image03Controller : MonoBehaviour
{
    
    public Image m_Image;
    public static bool WrongAnswer;
    Color imageColor;
    Color textColor;
    /// <summary>
    /// Static and initially true, so the first Update of the scene loads a sprite, and every later
    /// true value triggers a single reload.
    /// </summary>
    public static  bool prepareImage = true;
    Scene m_Scene;
    public static string Answer;
    public Text AnswerText;
    
    void Start()
    {
        m_Image = GetComponent<Image>();
        // Captured at start so that fading and restoring touch only alpha.
        imageColor = m_Image.color;
        textColor = AnswerText.color;
        m_Scene = SceneManager.GetActiveScene();
    }
    void Update()
    {
        if (prepareImage == true)
        {
            if(m_Scene.name == "Logos")
            { 
                // For example, Level 7 gives Images/Logos/7_03; if no sprite is found the Image
                // gets null.
                m_Image.sprite = Resources.Load<Sprite>("Images/" + m_Scene.name + "/" + GameController.Level + "_03");
            }
            if (m_Scene.name == "Countries")
            {
                m_Image.sprite = Resources.Load<Sprite>("Images/" + m_Scene.name + "/" + GameController.LevelCountries + "_03");
            }
            // Always cleared after the check, even in text-only scenes where nothing is loaded.
            prepareImage = false;
        }

        if (WrongAnswer == true)
        {
            // Image scenes fade the picture to 0.2 alpha; any other scene fades the text to 0.3.
            if (m_Scene.name == "Countries" || m_Scene.name == "Logos")
            {
                imageColor.a = 0.2f;
                m_Image.color = imageColor;
            }
            else
            {
                textColor.a = 0.3f;
                AnswerText.color = textColor;
            }
        }
        else
        {
            if (m_Scene.name == "Countries" || m_Scene.name == "Logos")
            {
                imageColor.a = 1f;
                m_Image.color = imageColor;
            }
            else
            {
                textColor.a = 1f;
                AnswerText.color = textColor;
            }
        }
    }
    public void Button03DownState()
    {
        // Guard blocks input during a wrong-answer state, after completion, or with zero lives.
        if(WrongAnswer == false  && GameController.LevelCompleted == false  && DemoScript.TotalLifeRightNow >0)
        {
            // Choice 3 goes only to the checker for the current scene name; other names set
            // nothing.
            if (m_Scene.name == "Logos") { CheckAnswers.WhichButtonPressed = 3; CheckAnswers.ShouldICheck = true; }
            if (m_Scene.name == "Countries") { CheckAnswersCountries.WhichButtonPressed = 3; CheckAnswersCountries.ShouldICheck = true; }
            if (m_Scene.name == "History") { CheckAnswersHistory.WhichButtonPressed = 3; CheckAnswersHistory.ShouldICheck = true; }
            if (m_Scene.name == "GenelKultur") { CheckAnswersGenelKultur.WhichButtonPressed = 3; CheckAnswersGenelKultur.ShouldICheck = true; }
            if (m_Scene.name == "Cografya") { CheckAnswerCografya.WhichButtonPressed = 3; CheckAnswerCografya.ShouldICheck = true; }
            if (m_Scene.name == "Sinema") { CheckAnswerSinema.WhichButtonPressed = 3; CheckAnswerSinema.ShouldICheck = true; }
            if (m_Scene.name == "Spor") { CheckAnswerSpor.WhichButtonPressed = 3; CheckAnswerSpor.ShouldICheck = true; }
            if (m_Scene.name == "Muzik") { CheckAnswerMuzik.WhichButtonPressed = 3; CheckAnswerMuzik.ShouldICheck = true; }
            if (m_Scene.name == "Bilim") { CheckAnswerBilim.WhichButtonPressed = 3; CheckAnswerBilim.ShouldICheck = true; }
        }
    }
}
