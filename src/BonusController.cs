/*
 * Applies the bonuses that the button handlers request and runs the slow-motion timer. Start shows
 * the remaining counts. Each frame, any raised pressed flag is consumed once: the count drops, its
 * label refreshes, an effect flag is set for other scripts and progress is saved. Slow motion
 * holds Time.timeScale at 0.1 while SlowTimer counts down. Normal speed returns when the timer
 * goes negative, the level completes or lives run out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BonusController : MonoBehaviour
{
    public static float SlowTimer;
    public static bool SlowTimerActivated;
    /// <summary>
    /// Starting counts. The fields are static, so values carry over between scene loads.
    /// </summary>
    public static int SlowTimerAmount = 4;
    public Text SlowAmountText;
    public static bool SlowTimeButtonPressed;

    public static bool SkipQuestion;
    public static int SkipQuestionAmount = 3;
    public Text SkipQuestionText;
    public static bool SkipQuestionButtonPressed;

    public static bool EliminateAnswer;
    public static int EliminateAnswerAmount = 4;
    public Text EliminateAnswerText;
    public static bool EliminateAnswerButtonPressed;
    public static int EliminateRandomizer;
    public static int EliminateRandomizerUsed;
    public static int EliminatedUsedFor =0;

    private AudioSource audioController;

    public AudioClip FreezeSound;
    public AudioClip EliminateSound;


    





    private void Start()
    {
        SlowAmountText.text = SlowTimerAmount.ToString();
        SkipQuestionText.text = SkipQuestionAmount.ToString();
        EliminateAnswerText.text = EliminateAnswerAmount.ToString();
        

        

        

        audioController = GetComponent<AudioSource>();

       
    }


    

    private void Update()
    {
        


        if (SlowTimeButtonPressed)
        {
            audioController.PlayOneShot(FreezeSound, 1.0f);
            FrozenAnimation.AnimationActive = true;
            SlowTimerActivated = true;
            // Sets the timer to 20 units, which the countdown below drains at deltaTime * 10.
            SlowTimer = 20;
            SlowTimerAmount--;
            SlowAmountText.text = SlowTimerAmount.ToString();
            SlowTimeButtonPressed = false;

            SaveLoadController.Save();
        }


        if (SkipQuestionButtonPressed)
        {
            SkipQuestionAmount--;
            SkipQuestionText.text = SkipQuestionAmount.ToString();
            SkipQuestion = true;
            SkipQuestionButtonPressed = false;

            SaveLoadController.Save();
        }

        if (EliminateAnswerButtonPressed)
        {
            audioController.PlayOneShot(EliminateSound, 0.4f);
            EliminateAnswerAmount--;
            EliminateAnswerText.text = EliminateAnswerAmount.ToString();
            EliminateAnswer = true;
            EliminateAnswerButtonPressed = false;

            SaveLoadController.Save();
        }

        


        if (SlowTimer > 0 && GameController.LevelCompleted == false && SlowTimerActivated == true )
        {
            // deltaTime is already scaled by the 0.1 timeScale, so multiplying by 10 drains about
            // one unit per real second. The 20 units therefore last roughly 20 real seconds.
            SlowTimer -= Time.deltaTime * 10;
            Time.timeScale = .1f;
        }
        // This runs once per slow, because it clears SlowTimerActivated. It signals
        // FrozenAnimation through its static flags to play the end state and reset.
        if (SlowTimer < 0 && GameController.LevelCompleted == false && SlowTimerActivated == true )
        {
            SlowTimerActivated = false;
            FrozenAnimation.AnimationDeActive = true;
            FrozenAnimation.DropAnimations = true;
            

            
            Time.timeScale = 1;
        }

        // Level completion, like running out of lives below, cancels slow motion at once: it
        // restores normal speed and clears the timer.
        if (GameController.LevelCompleted == true)
        {
            
            Time.timeScale = 1;
            
            FrozenAnimation.DropAnimations = true;
            SlowTimerActivated = false;
            SlowTimer = 0;
        }

        if (DemoScript.TotalLifeRightNow <= 0)
        {
            Time.timeScale = 1;
            
            FrozenAnimation.DropAnimations = true;
            SlowTimerActivated = false;
            SlowTimer = 0;
        }

        
    }

    

    
    


}
