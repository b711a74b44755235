/*
 * Mirrors the shared gold total into its text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldController : MonoBehaviour
{
    public static int TotalGold = 0;
    public Text GoldText;

    void Update()
    {
        GoldText.text = TotalGold.ToString();
    }
}
