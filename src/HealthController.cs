using UnityEngine;

/// <summary>
/// ClearWrongAnswers is raised by GameController when a question starts; the WrongAnswer animators,
/// which run before this script in the scene, clear their marks in that frame, then it is cleared
/// here. The out-of-lives panel shows while no life is left.
/// </summary>
public class HealthController : MonoBehaviour
{
    public static bool ClearWrongAnswers;
    public GameObject OutOfLives;

    void Update()
    {
        ClearWrongAnswers = false;
        OutOfLives.SetActive(DemoScript.TotalLifeRightNow <= 0);
    }
}
