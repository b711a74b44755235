/*
 * On each frame where the static prepareImage flag is set, this clears the flag. In the Countries
 * scene it first loads the question sprite for the current level into this Image, for example
 * Images/Countries/12_q for level 12.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class QuestionController : MonoBehaviour
{
    public Image m_Image;
    Scene m_Scene;
    public static bool prepareImage = true;

    void Start()
    {
        m_Image = GetComponent<Image>();
        m_Scene = SceneManager.GetActiveScene();
       
    }

    void Update()
    {
        if (prepareImage == true)
        {
            if (m_Scene.name == "Countries")
            {
                m_Image.sprite = Resources.Load<Sprite>("Images/" + m_Scene.name + "/" + GameController.LevelCountries + "_q");
            }

            prepareImage = false;
        }
    }
}
