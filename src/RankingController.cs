/*
 * Adds up progress across all nine categories and shows it as a number and a rank badge. Each
 * counter is one above the count LevelController displays, so subtracting 9 gives the total
 * solved; nine counters still at 1 give 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankingController : MonoBehaviour
{
    public static int totalLevel;
    public Image rankingImage;
    public Text rankingText;


    void Start()
    {
        totalLevel = GameController.Level + GameController.LevelCountries + GameController.LevelHistory + GameController.LevelGenelKultur + GameController.LevelCografya + GameController.LevelSinema + GameController.LevelSpor + GameController.LevelMuzik + GameController.LevelBilim - 9;
        rankingText.text = totalLevel.ToString();

        rankingImage = GetComponent<Image>();

        // The bands pick one of eight sprites from Resources/Ranking. For example, a total of 180
        // falls in 175–249 and loads Rank04, while 600 or more loads Rank08.
        if (totalLevel <= 49)
        {
            rankingImage.sprite = Resources.Load<Sprite>("Ranking/Rank01");
        } else if (totalLevel >= 50 && totalLevel <= 99)
        {
            rankingImage.sprite = Resources.Load<Sprite>("Ranking/Rank02");
        } else if (totalLevel >= 100 && totalLevel <= 174)
        {
            rankingImage.sprite = Resources.Load<Sprite>("Ranking/Rank03");
        } else if (totalLevel >= 175 && totalLevel <= 249)
        {
            rankingImage.sprite = Resources.Load<Sprite>("Ranking/Rank04");
        } else if (totalLevel >= 250 && totalLevel <= 349)
        {
            rankingImage.sprite = Resources.Load<Sprite>("Ranking/Rank05");
        } else if (totalLevel >= 350 && totalLevel <= 474)
        {
            rankingImage.sprite = Resources.Load<Sprite>("Ranking/Rank06");
        } else if (totalLevel >= 475 && totalLevel <= 599)
        {
            rankingImage.sprite = Resources.Load<Sprite>("Ranking/Rank07");
        } else if (totalLevel >= 600)
        {
            rankingImage.sprite = Resources.Load<Sprite>("Ranking/Rank08");
        }
    }
}
