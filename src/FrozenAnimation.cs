/*
 * Drives the frozen overlay animator from static flags that BonusController sets: start and end
 * states, and a reset that clears both.
 */
using UnityEngine;

public class FrozenAnimation : MonoBehaviour
{
    private Animator anim;

    public static bool AnimationActive;
    public static bool AnimationDeActive;
    public static bool DropAnimations;

    

    private void Start()
    {
        anim = GetComponent<Animator>();
    }

    private void Update()
    {
        if (AnimationActive)
        {
            anim.SetBool("FrozenStart", true);
        }

        if (AnimationDeActive)
        {
            anim.SetBool("FrozenEnd", true);
        }

        // This is checked last, so when every flag is set, both parameters end the frame false.
        if (DropAnimations)
        {
            anim.SetBool("FrozenStart", false);
            anim.SetBool("FrozenEnd", false);
        }
    }
}
