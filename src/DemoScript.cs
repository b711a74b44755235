using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The lives: five at first. FillLife, raised when a life is bought, fills them again and is
/// cleared here.
/// </summary>
public class DemoScript : MonoBehaviour
{
    public static int TotalLifeRightNow = 5;
    public static bool FillLife;
    public Text LifeText;

    void Update()
    {
        if (FillLife)
        {
            TotalLifeRightNow = 5;
            FillLife = false;
        }
        LifeText.text = TotalLifeRightNow.ToString();
    }
}
