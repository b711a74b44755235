/*
 * Button handlers for the three bonuses. Each checks the shared counts and game state, then either
 * raises a pressed flag that BonusController.Update consumes on its next frame or, when the count
 * is zero or below, opens the Store scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using GoogleMobileAds;

public class BonusButtonController : MonoBehaviour
{
   
    public static string ReturnToThisScreen;
    

    

    public void SlowThingsDownState()
    {
        // Slow time needs a bonus left, no slow already running and level time remaining, so
        // pressing again mid-slow does nothing.
        if(BonusController.SlowTimerAmount > 0 && BonusController.SlowTimer<=0 && GameController.LevelTimer > 0)
        {
            BonusController.SlowTimeButtonPressed = true;
            FrozenAnimation.DropAnimations = false;
        }

        // This is checked separately, so with none left the Store opens whatever the first test
        // decided.
        if(BonusController.SlowTimerAmount<= 0)
        {
            
            SceneManager.LoadScene("Store");
        }
    }

    public void SkipQuestionDownState()
    {
        if(BonusController.SkipQuestionAmount > 0 && GameController.LevelCompleted == false)
        {
            BonusController.SkipQuestionButtonPressed = true;
        }
        if(BonusController.SkipQuestionAmount <= 0)
        {
            SaveLoadController.Save();
            
            SceneManager.LoadScene("Store");
        }
    }

    public void EliminateAnswerDownState()
    {
        // EliminatedUsedFor must also be under 2.
        if(BonusController.EliminateAnswerAmount > 0 && GameController.LevelCompleted == false && BonusController.EliminatedUsedFor < 2 )
        {
            SaveLoadController.Save();
            BonusController.EliminateAnswerButtonPressed = true;
        }
        if(BonusController.EliminateAnswerAmount <= 0)
        {
            SaveLoadController.Save();
            
            SceneManager.LoadScene("Store");
        }
    }


}
