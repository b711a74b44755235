/*
 * Handles the level and life-purchase buttons. Next raises GameController.NewLevelStarted and
 * hides the success screen. Buying a life spends 1500 gold and sets DemoScript.FillLife. A failed
 * purchase sets a static flag that Update mirrors onto the not-enough-gold panel every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ExaGames.Common;
using UnityEngine.Analytics;

public class ButtonController : MonoBehaviour
{
    public GameObject CorrectScreen;
    public LivesManager LivesManager;
    public GameObject NotEnoughGold;
    public static bool NotEnoughScreenActive;


    public static bool LifeBought = false;

    private void Update()
    {
        if (NotEnoughScreenActive)
        {
            NotEnoughGold.SetActive(true);
        }
        else
        {
            NotEnoughGold.SetActive(false);
        }

        // Having 1500 gold or more hides the panel even while the flag stays set.
        if (GoldController.TotalGold >= 1500)
        {
            NotEnoughGold.SetActive(false);
        }
    }



    public void NextButtonDownState()
    {
        GameController.NewLevelStarted = true;
        CorrectScreen.SetActive(false);
    }

    public void CloseStoreSuccessScreen()
    {
        CorrectScreen.SetActive(false);
    }

    public void BuyLifeWithGold()
    {

        LifeBought = true;

        // LifeBought was just set true, so only the gold check decides this branch. For example,
        // 1499 gold fails and 1500 leaves 0.
        if (GoldController.TotalGold >= 1500 && LifeBought == true)
        {
            GoldController.TotalGold -= 1500;
            DemoScript.FillLife = true;
            LifeBought = false;


        }
        else
        {
            NotEnoughScreenActive = true;
        }



    }

    public void BuyMoreGold()
    {
        SceneManager.LoadScene("Store");
    }

    public void ReturnMainMenu()
    {

        SceneManager.LoadScene("MainMenu");
    }

}
