/*
 * Marks answer slot three as wrong from Image03Controller and clears it on level completion or a
 * wrong-answer reset.
 */
using UnityEngine;

public class WrongAnswer03 : MonoBehaviour
{
    private Animator anim;

    private void Start()
    {
        anim = GetComponent<Animator>();
    }

    private void Update()
    {
        if (Image03Controller.WrongAnswer)
        {
            anim.SetBool("WrongAnswer", true);
            anim.SetBool("ClearAnswer", false);
        }

        // Coming after the wrong check, either clear condition overrides it within the same frame.
        if (GameController.LevelCompleted)
        {
            anim.SetBool("ClearAnswer", true);
            anim.SetBool("WrongAnswer", false);
        }

        if (HealthController.ClearWrongAnswers)
        {
            anim.SetBool("ClearAnswer", true);
            anim.SetBool("WrongAnswer", false);
        }
    }
}
