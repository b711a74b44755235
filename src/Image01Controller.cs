/*
 * Runs the first answer choice of a quiz scene. Start caches the Image, its starting colours and
 * the active scene. Update then loads this slot's sprite when the shared prepareImage flag asks,
 * and every frame sets the choice's alpha from the shared WrongAnswer flag. Button01DownState
 * reports choice 1 to the answer checker named for the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Image01Controller : MonoBehaviour
{
    
    public Image m_Image;
    public static bool WrongAnswer;
    Color imageColor;
    Color textColor;
    /// <summary>
    /// Starts true so the first Update loads a sprite; setting it true again requests one more
    /// load.
    /// </summary>
    public static bool prepareImage = true;
    Scene m_Scene;
    public static string Answer;
    public Text AnswerText;
    
    void Start()
    {
        m_Image = GetComponent<Image>();
        // Cached once, so later frames change only alpha and keep the starting RGB.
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
                // For example, Level 5 gives Images/Logos/5_01; Resources.Load returns null when
                // no such sprite exists, which leaves the Image without a sprite.
                m_Image.sprite = Resources.Load<Sprite>("Images/" +  m_Scene.name + "/" + GameController.Level + "_01");
            }
            if (m_Scene.name == "Countries")
            {
                m_Image.sprite = Resources.Load<Sprite>("Images/" + m_Scene.name + "/" + GameController.LevelCountries + "_01");
            }
            // Cleared in every scene, so scenes without pictures simply consume the request.
            prepareImage = false;   
        }

        if (WrongAnswer == true)
        {
            // Picture scenes fade the image to 0.2 alpha; other scenes fade the answer text to 0.3
            // instead.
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
    public void Button01DownState()
    {
        
        // Ignores presses while a wrong answer is showing, after the level is completed, or when
        // no lives are left.
        if(WrongAnswer == false  && GameController.LevelCompleted == false && DemoScript.TotalLifeRightNow > 0)
        {
            // Only the checker matching the scene name receives choice 1 and its check flag; an
            // unknown scene name changes nothing.
            if (m_Scene.name == "Logos")  { CheckAnswers.WhichButtonPressed = 1;  CheckAnswers.ShouldICheck = true; }
            if (m_Scene.name == "Countries") { CheckAnswersCountries.WhichButtonPressed = 1; CheckAnswersCountries.ShouldICheck = true; }
            if (m_Scene.name == "History") { CheckAnswersHistory.WhichButtonPressed = 1; CheckAnswersHistory.ShouldICheck = true; }
            if (m_Scene.name == "GenelKultur") { CheckAnswersGenelKultur.WhichButtonPressed = 1; CheckAnswersGenelKultur.ShouldICheck = true; }
            if (m_Scene.name == "Cografya") { CheckAnswerCografya.WhichButtonPressed = 1; CheckAnswerCografya.ShouldICheck = true; }
            if (m_Scene.name == "Sinema") { CheckAnswerSinema.WhichButtonPressed = 1; CheckAnswerSinema.ShouldICheck = true; }
            if (m_Scene.name == "Spor") { CheckAnswerSpor.WhichButtonPressed = 1; CheckAnswerSpor.ShouldICheck = true; }
            if (m_Scene.name == "Muzik") { CheckAnswerMuzik.WhichButtonPressed = 1; CheckAnswerMuzik.ShouldICheck = true; }
            if (m_Scene.name == "Bilim") { CheckAnswerBilim.WhichButtonPressed = 1; CheckAnswerBilim.ShouldICheck = true; }
        }  
    }
}
