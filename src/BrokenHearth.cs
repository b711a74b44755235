/*
 * Plays heart feedback from the shared level timer. When time runs out and GameController reports
 * a lost life, it sets the BrokenHearth animator flag and plays the break sound once. When four or
 * fewer seconds remain, it plays a warning sound once. Static flags gate both sounds, and this
 * class only ever sets them.
 */
using UnityEngine;

public class BrokenHearth : MonoBehaviour
{
    private Animator anim;
    private AudioSource audioController;

    public static bool TimerStarted;
    public static bool BrokenHearthSoundPlayed;

    public AudioClip TimerSound;
    public AudioClip BrokenHearthSound;

    private void Start()
    {
        anim = GetComponent<Animator>();
        audioController = GetComponent<AudioSource>();
    }

    private void Update()
    {
        if (GameController.LevelTimer <=0 && GameController.LifeReduced)
        {
            anim.SetBool("BrokenHearth", true);
            if (BrokenHearthSoundPlayed == false)
            {
                audioController.PlayOneShot(BrokenHearthSound, .5f);
                BrokenHearthSoundPlayed = true;
            }
        }

        if (GameController.LevelTimer <= 4 && TimerStarted == false && GameController.LevelCompleted == false)
        {
            
            audioController.PlayOneShot(TimerSound, .2f);
            TimerStarted = true;
        }


        // Any remaining time clears the broken-heart animator flag.
        if (GameController.LevelTimer > 0)
        {
            anim.SetBool("BrokenHearth", false);
        }
    }
}
