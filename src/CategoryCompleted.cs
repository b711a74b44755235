/*
 * Shows the category-completed screen and freezes the game once the player's level in the current
 * category scene passes that category's cap. Start captures the active scene. Each frame, Update
 * compares the matching LevelController cap with the matching GameController level. Only one scene
 * name can match, so at most one block acts per frame. A scene whose name is not listed leaves the
 * screen as it is.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CategoryCompleted : MonoBehaviour
{
    private Scene m_Scene;

    public GameObject CategoryCompletedScreen;

    private void Start()
    {
        // Captured once, so Update always checks the scene that was active when this object
        // started.
        m_Scene = SceneManager.GetActiveScene();
    }

    private void Update()
    {
        //Logos
        if (m_Scene.name == "Logos")
        {
            // The comparison is strict. With a cap of 50, level 50 still plays and level 51 shows
            // the screen.
            if (LevelController.LevelCapLogos < GameController.Level)
            {
                // timeScale 0 stops scaled time such as Time.deltaTime. The else branch only hides
                // the screen and leaves timeScale unchanged.
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                // Because this runs every frame, the screen closes as soon as the level is back at
                // or below the cap.
                CategoryCompletedScreen.SetActive(false);
            }
        }

        //Countries
        if (m_Scene.name == "Countries")
        {
            // Countries and each later category follow the same rule with their own cap and level
            // counter. Logos alone uses GameController.Level.
            if (LevelController.LevelCapCountries < GameController.LevelCountries)
            {
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                CategoryCompletedScreen.SetActive(false);
            }
        }


        //History
        if (m_Scene.name == "History")
        {
            if (LevelController.LevelCapHistory < GameController.LevelHistory)
            {
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                CategoryCompletedScreen.SetActive(false);
            }
        }

        //Genel Kültür
        if (m_Scene.name == "GenelKultur")
        {
            if (LevelController.LevelCapGenelKultur < GameController.LevelGenelKultur)
            {
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                CategoryCompletedScreen.SetActive(false);
            }
        }

        //Coğrafya
        if (m_Scene.name == "Cografya")
        {
            if (LevelController.LevelCapCografya < GameController.LevelCografya)
            {
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                CategoryCompletedScreen.SetActive(false);
            }
        }

        //Sinema
        if (m_Scene.name == "Sinema")
        {
            if (LevelController.LevelCapSinema < GameController.LevelSinema)
            {
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                CategoryCompletedScreen.SetActive(false);
            }
        }

        //Spor
        if (m_Scene.name == "Spor")
        {
            if (LevelController.LevelCapSpor < GameController.LevelSpor)
            {
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                CategoryCompletedScreen.SetActive(false);
            }
        }

        //Müzik
        if (m_Scene.name == "Muzik")
        {
            if (LevelController.LevelCapMuzik < GameController.LevelMuzik)
            {
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                CategoryCompletedScreen.SetActive(false);
            }
        }

        //Bilim
        if (m_Scene.name == "Bilim")
        {
            // Bilim is the last category checked. Another category needs its own block with its
            // scene name, cap and level.
            if (LevelController.LevelCapBilim < GameController.LevelBilim)
            {
                Time.timeScale = 0;
                CategoryCompletedScreen.SetActive(true);
            }
            else
            {
                CategoryCompletedScreen.SetActive(false);
            }
        }

        


    }




}
