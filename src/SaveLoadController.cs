/*
 * Persists the game's shared static state as JSON in playerInfo.dat under
 * Application.persistentDataPath. That state covers category levels, lock flags, gold, bonus
 * counts, ad settings and tutorial flags. Save copies each value into a PlayerData snapshot and
 * writes it, and Load reverses the same mapping field by field. Load runs in Awake, so the statics
 * are filled before Start methods in the scene read them. Other scripts call Save after changes
 * such as a purchase.
 */
using UnityEngine;
using System.IO;

public class SaveLoadController : MonoBehaviour
{
    /// <summary>
    /// Marked serializable so JsonUtility can convert it. Its public field names are the keys in
    /// the file, so renaming one makes older saves load that field as its default.
    /// </summary>
    [System.Serializable]
    class PlayerData
    {
        //Categories Progress
        public int PlayerLevelLogos;
        public int PlayerLevelCountries;
        public int PlayerLevelHistory;
        public int PlayerLevelGenelKultur;
        public int PlayerLevelCografya;
        public int PlayerLevelSinema;
        public int PlayerLevelSpor;
        public int PlayerLevelMuzik;
        public int PlayerLevelBilim;

        //Unlocked Categories
        public bool UnlockedCategoryMuzik;
        public bool UnlockedCategoryBilim;

        public int PlayerGold;

        //Bonus Amounts
        public int BonusSlowTimer;
        public int BonusEliminateOne;
        public int BonusSkipQuestion;

        //Player Removed Ads
        public bool PlayerRemoveAds;

        //Tutorial
        public bool TutorialLogo;
        public bool TutorialCountry;

        public int adCounter;
    }

    private void Awake()
    {
        Load();
    }

    public static void Save()
    {
        PlayerData data = new PlayerData();

        data.PlayerLevelLogos = GameController.Level;
        data.PlayerLevelCountries = GameController.LevelCountries;
        data.PlayerLevelHistory = GameController.LevelHistory;
        data.PlayerLevelGenelKultur = GameController.LevelGenelKultur;
        data.PlayerLevelCografya = GameController.LevelCografya;
        data.PlayerLevelSinema = GameController.LevelSinema;
        data.PlayerLevelSpor = GameController.LevelSpor;
        data.PlayerLevelMuzik = GameController.LevelMuzik;
        data.PlayerLevelBilim = GameController.LevelBilim;

        // The Unlocked fields hold the Locked flags as they are. Load puts them back into the same
        // Locked flags, so the stored value round-trips unchanged.
        data.UnlockedCategoryMuzik = LevelController.LockedMuzik;
        data.UnlockedCategoryBilim = LevelController.LockedBilim;

        data.PlayerGold = GoldController.TotalGold;

        data.BonusSlowTimer = BonusController.SlowTimerAmount;
        data.BonusEliminateOne = BonusController.EliminateAnswerAmount;
        data.BonusSkipQuestion = BonusController.SkipQuestionAmount;

        data.PlayerRemoveAds = AdManager.RemoveAds;
        data.adCounter = AdManager.adCounter;

        data.TutorialLogo = TutorialScript.LogoTutorialShowed;
        data.TutorialCountry = TutorialScript.CountryTutorialShowed;

        // WriteAllText replaces the whole file each time, so the most recent Save is what Load
        // reads.
        File.WriteAllText(Application.persistentDataPath + "/playerInfo.dat", JsonUtility.ToJson(data));
    }

    public static void Load()
    {
        // With no save file, nothing is assigned and the statics keep their initial values; for
        // example, both lock flags stay true.
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
        {
            string json = File.ReadAllText(Application.persistentDataPath + "/playerInfo.dat");
            PlayerData data;
            // JsonUtility throws ArgumentException on malformed JSON. That case and a null result
            // both return before any assignment, so the statics are never partly overwritten.
            try
            {
                data = JsonUtility.FromJson<PlayerData>(json);
            }
            catch (System.ArgumentException)
            {
                return;
            }
            if (data == null)
            {
                return;
            }

            GameController.Level = data.PlayerLevelLogos;
            GameController.LevelCountries = data.PlayerLevelCountries;
            GameController.LevelHistory = data.PlayerLevelHistory;
            GameController.LevelGenelKultur = data.PlayerLevelGenelKultur;
            GameController.LevelCografya = data.PlayerLevelCografya;
            GameController.LevelSinema = data.PlayerLevelSinema;
            GameController.LevelSpor = data.PlayerLevelSpor;
            GameController.LevelMuzik = data.PlayerLevelMuzik;
            GameController.LevelBilim = data.PlayerLevelBilim;

            LevelController.LockedMuzik = data.UnlockedCategoryMuzik;
            LevelController.LockedBilim = data.UnlockedCategoryBilim;

            GoldController.TotalGold = data.PlayerGold;

            BonusController.SlowTimerAmount = data.BonusSlowTimer;
            BonusController.EliminateAnswerAmount = data.BonusEliminateOne;
            BonusController.SkipQuestionAmount = data.BonusSkipQuestion;

            AdManager.RemoveAds = data.PlayerRemoveAds;
            AdManager.adCounter = data.adCounter;

            TutorialScript.LogoTutorialShowed = data.TutorialLogo;
            TutorialScript.CountryTutorialShowed = data.TutorialCountry;
        }
    }

}
