using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>Shows the tutorial the first time Logos, and the first time Countries, opens; the flags are saved.</summary>
public class TutorialScript : MonoBehaviour
{
    public static bool LogoTutorialShowed;
    public static bool CountryTutorialShowed;
    public GameObject TutorialPanel;

    void Start()
    {
        string sceneName = SceneManager.GetActiveScene().name;
        if (sceneName == "Logos" && LogoTutorialShowed == false)
        {
            LogoTutorialShowed = true;
            TutorialPanel.SetActive(true);
            SaveLoadController.Save();
        }
        if (sceneName == "Countries" && CountryTutorialShowed == false)
        {
            CountryTutorialShowed = true;
            TutorialPanel.SetActive(true);
            SaveLoadController.Save();
        }
    }
}
