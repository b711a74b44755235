/*
 * Handles the second answer choice in the same way as Image01Controller, but with the _02 sprite
 * suffix and choice number 2. Start must run before Update or a press, because both read the
 * cached Image, colours and scene. The static flags are shared by every instance of this class.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Image02Controller : MonoBehaviour
{
    
    public Image m_Image;
    public static bool WrongAnswer;
    Color imageColor;
    Color textColor;
    /// <summary>
    /// True at load, so the first frame fetches the sprite; any later reset to true causes one more
    /// fetch.
    /// </summary>
    public static bool prepareImage = true;
    Scene m_Scene;
    public static string Answer;
    public Text AnswerText;
    
    void Start()
    {
        m_Image = GetComponent<Image>();
        // Keeps the original colours so dimming only rewrites alpha, not the hue.
        imageColor = m_Image.color;
        textColor = AnswerText.color;
        m_Scene = SceneManager.GetActiveScene();
    }
    void Update()
    {
        if (prepareImage == true)
        {
            if (m_Scene.name == "Logos")
            {
                m_Image.sprite = Resources.Load<Sprite>("Images/" + m_Scene.name + "/" + GameController.Level + "_02");
            }
            if (m_Scene.name == "Countries")
            {
                // For example, LevelCountries 3 gives Images/Countries/3_02; a missing resource
                // yields a null sprite.
                m_Image.sprite = Resources.Load<Sprite>("Images/" + m_Scene.name + "/" + GameController.LevelCountries + "_02");
            }
            // Reset whichever scene is active, so a request is never left pending.
            prepareImage = false;
        }
        
        if (WrongAnswer == true)
        {
            // Countries and Logos show pictures, so the image is dimmed to 0.2; text scenes dim
            // the label to 0.3.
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
            // Reapplied every frame while no wrong answer is flagged, restoring full opacity.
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
    public void Button02DownState()
    {
        // A press counts only while no wrong answer is shown, the level is unfinished and at least
        // one life remains.
        if (WrongAnswer == false && GameController.LevelCompleted == false  && DemoScript.TotalLifeRightNow > 0)
        {
            // Each scene name maps to its own checker; a name not listed leaves all checkers
            // untouched.
            if (m_Scene.name == "Logos") { CheckAnswers.WhichButtonPressed = 2; CheckAnswers.ShouldICheck = true; }
            if (m_Scene.name == "Countries") { CheckAnswersCountries.WhichButtonPressed = 2; CheckAnswersCountries.ShouldICheck = true; }
            if (m_Scene.name == "History") { CheckAnswersHistory.WhichButtonPressed = 2; CheckAnswersHistory.ShouldICheck = true; }
            if (m_Scene.name == "GenelKultur") { CheckAnswersGenelKultur.WhichButtonPressed = 2; CheckAnswersGenelKultur.ShouldICheck = true; }
            if (m_Scene.name == "Cografya") { CheckAnswerCografya.WhichButtonPressed = 2; CheckAnswerCografya.ShouldICheck = true; }
            if (m_Scene.name == "Sinema") { CheckAnswerSinema.WhichButtonPressed = 2; CheckAnswerSinema.ShouldICheck = true; }
            if (m_Scene.name == "Spor") { CheckAnswerSpor.WhichButtonPressed = 2; CheckAnswerSpor.ShouldICheck = true; }
            if (m_Scene.name == "Muzik") { CheckAnswerMuzik.WhichButtonPressed = 2; CheckAnswerMuzik.ShouldICheck = true; }
            if (m_Scene.name == "Bilim") { CheckAnswerBilim.WhichButtonPressed = 2; CheckAnswerBilim.ShouldICheck = true; }
        }
    }
}
