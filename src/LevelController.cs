/*
 * Shows each quiz category's progress on the category menu, using the level counters held in
 * GameController. Start runs once and, for each category, shows either a completed marker (when
 * the counter is past its cap) or a "solved / cap" text. Muzik and Bilim also have a locked state,
 * shown with an icon. Update polls their two lock flags every frame, so unlocking one while the
 * menu is open swaps the icon for the progress text. The caps and lock flags are static, so other
 * scripts share them; SaveLoadController saves and restores the lock flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelController : MonoBehaviour
{
    /// <summary>
    /// Number of levels in each category. A category counts as completed only when its
    /// GameController counter is greater than its cap, for example 81 for Logos.
    /// </summary>
    public static int LevelCapLogos = 80;
    public static int LevelCapCountries = 150;
	public static int LevelCapHistory = 100;
	public static int LevelCapGenelKultur = 150;
	public static int LevelCapCografya = 100;
	public static int LevelCapSinema = 80;
	public static int LevelCapSpor = 75;
	public static int LevelCapMuzik = 50;
	public static int LevelCapBilim = 50;
	
	/// <summary>
	/// Lock flags for the two categories that start locked. They are static, so they outlive this
	/// menu, and SaveLoadController writes and reloads them.
	/// </summary>
	public static bool LockedMuzik = true;
	public static bool LockedBilim = true;

    public Text LevelTextLogos;
    public GameObject LevelLogosCompleted;

    public Text LevelTextCountries;
    public GameObject LevelCountriesCompleted;

    public Text LevelTextHistory;
    public GameObject LevelHistoryCompleted;

    public Text LevelTextGenelKultur;
    public GameObject LevelGenelKulturCompleted;

	public Text LevelTextCografya;
    public GameObject LevelCografyaCompleted;

    public Text LevelTextSinema;
    public GameObject LevelSinemaCompleted;

    public Text LevelTextSpor;
    public GameObject LevelSporCompleted;

	public Text LevelTextMuzik;
    public GameObject LevelMuzikCompleted;
	public GameObject LockedMuzikIcon;

    public Text LevelTextBilim;
    public GameObject LevelBilimCompleted;
	public GameObject LockedBilimIcon;

    private void Start()
    {
		/* LOGOS */
        if (GameController.Level > LevelCapLogos)
        {
            LevelTextLogos.text = string.Empty;
            LevelLogosCompleted.SetActive(true);
        } 
        else
        {
            LevelTextLogos.text = (GameController.Level - 1) + " / " + LevelCapLogos.ToString();
			LevelLogosCompleted.SetActive(false);
		}
		
		/* COUNTRIES */
        if (GameController.LevelCountries > LevelCapCountries)
        {
            LevelTextCountries.text = string.Empty;
            LevelCountriesCompleted.SetActive(true);
        } 
        else
        {
            LevelCountriesCompleted.SetActive(false);
            LevelTextCountries.text = (GameController.LevelCountries - 1) + " / " + LevelCapCountries.ToString();
        }
		
		/* HISTORY */
        if (GameController.LevelHistory > LevelCapHistory)
        {
            LevelTextHistory.text = string.Empty;
            LevelHistoryCompleted.SetActive(true);
        } 
        else
        {
			LevelHistoryCompleted.SetActive(false);
            LevelTextHistory.text = (GameController.LevelHistory - 1) + " / " + LevelCapHistory.ToString();
        }
		
		/* GENEL KULTUR */
        if (GameController.LevelGenelKultur > LevelCapGenelKultur)
        {
            LevelTextGenelKultur.text = string.Empty;
            LevelGenelKulturCompleted.SetActive(true);
        } 
        else
        {
			LevelGenelKulturCompleted.SetActive(false);
            LevelTextGenelKultur.text = (GameController.LevelGenelKultur - 1) + " / " + LevelCapGenelKultur.ToString();
        }
		
		/* COGRAFYA */
        if (GameController.LevelCografya > LevelCapCografya)
        {
            LevelTextCografya.text = string.Empty;
            LevelCografyaCompleted.SetActive(true);
        } 
        else
        {
			LevelCografyaCompleted.SetActive(false);
            LevelTextCografya.text = (GameController.LevelCografya - 1) + " / " + LevelCapCografya.ToString();
        }
		
		/* SINEMA */
        if (GameController.LevelSinema > LevelCapSinema)
        {
            LevelTextSinema.text = string.Empty;
            LevelSinemaCompleted.SetActive(true);
        } 
        else
        {
			LevelSinemaCompleted.SetActive(false);
            LevelTextSinema.text = (GameController.LevelSinema - 1)  + " / " + LevelCapSinema.ToString();
        }
		
		/* SPOR */
        if (GameController.LevelSpor > LevelCapSpor)
        {
            LevelTextSpor.text = string.Empty;
            LevelSporCompleted.SetActive(true);
        } 
        else
        {
			LevelSporCompleted.SetActive(false);
            LevelTextSpor.text = (GameController.LevelSpor - 1) + " / " + LevelCapSpor.ToString();
        }
		
		/* MUZIK */
        if (GameController.LevelMuzik > LevelCapMuzik)
        {
            LevelTextMuzik.text = string.Empty;
            LevelMuzikCompleted.SetActive(true);
        } else if (LockedMuzik == true)
        {
			LevelTextMuzik.text = string.Empty;
			LockedMuzikIcon.SetActive(true);
		}
        else
        {
			LevelMuzikCompleted.SetActive(false);
            LevelTextMuzik.text = (GameController.LevelMuzik - 1) + " / " + LevelCapMuzik.ToString();
        }
		
		 /* BILIM */
        if (GameController.LevelBilim > LevelCapBilim)
        {
            LevelTextBilim.text = string.Empty;
            LevelBilimCompleted.SetActive(true);
        } else if (LockedBilim == true)
        {
			LevelTextBilim.text = string.Empty;
			LockedBilimIcon.SetActive(true);
		}
        else
        {
			LevelBilimCompleted.SetActive(false);
            LevelTextBilim.text = (GameController.LevelBilim - 1) + " / " + LevelCapBilim.ToString();
        }
		 
    }
	
	void Update()
    {
        // This runs every frame rather than once, so clearing LockedMuzik elsewhere takes effect
        // while this menu is open. The cap check keeps a completed category from getting the
        // progress text back.
        if (LockedMuzik == false && GameController.LevelMuzik <= LevelCapMuzik)
        {
			LockedMuzikIcon.SetActive(false);
            LevelTextMuzik.text = (GameController.LevelMuzik - 1) + " / " + LevelCapMuzik.ToString();
        }
		
		if(LockedBilim == false && GameController.LevelBilim <= LevelCapBilim)
		{
			LockedBilimIcon.SetActive(false);
            LevelTextBilim.text = (GameController.LevelBilim - 1) + " / " + LevelCapBilim.ToString();
		}
	}
}
