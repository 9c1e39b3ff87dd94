/*
 * Plays one-shot sound effects: each public method picks one clip field and passes it to
 * MakeSound, which plays it at this object's position. Other code reaches the component through
 * the static Instance set in Awake, so calls through Instance fail until this component has
 * awoken. The clips are public fields, so Unity serializes them and they are assigned in the
 * Inspector.
 */
using UnityEngine;


public class SoundEffectsHelper : MonoBehaviour
{
    public static SoundEffectsHelper Instance;
    public AudioClip blipSound;
    public AudioClip bonusSound;
    public AudioClip cancelSound;
    public AudioClip gameoverSound;
    public AudioClip holdSound;
    public AudioClip jackpotSound;
    public AudioClip nudgesSound;
    public AudioClip reelSound;
    public AudioClip trailHeldSound;
    public AudioClip winCashSound;
    public AudioClip pickSound;
    public AudioClip thunderstorm;
    public AudioClip exchangeSound;
    public AudioClip loseSound;
    public AudioClip yesSound;
    public AudioClip addToBankSound;
    public AudioClip stepSound;

    void Awake()
    {
        // Register the singleton
        if (Instance != null)
        {
            Debug.LogError("Multiple instances of SoundEffectsHelper!");
        }

        // A second instance only logs an error and still replaces the first, so the last one to
        // wake becomes Instance.
        Instance = this;

    }

    public void BlipSound()
    {
        MakeSound(blipSound);
    }

    public void BonusSound()
    {
        MakeSound(bonusSound);
    }

    public void CancelSound()
    {
        MakeSound(cancelSound);
    }

    public void GameOverSound()
    {
        MakeSound(gameoverSound);
    }

    public void HoldSound()
    {
        MakeSound(holdSound);
    }

    public void JackpotSound()
    {
        MakeSound(jackpotSound);
    }

    public void NudgesSound()
    {
        MakeSound(nudgesSound);
    }

    public void ReelSound()
    {
        MakeSound(reelSound);
    }

    public void TrailHeldSound()
    {
        MakeSound(trailHeldSound);
    }

    public void WinCashSound()
    {
        MakeSound(winCashSound);
    }

    public void PickSound()
    {
        MakeSound(pickSound);
    }

    public void ThunderStormSound()
    {
        MakeSound(thunderstorm);
    }

    public void ExchangeSound()
    {
        MakeSound(exchangeSound);
    }

    public void LoseSound()
    {
        MakeSound(loseSound);
    }

    public void YesSound()
    {
        MakeSound(yesSound);
    }

    public void AddToBankSound()
    {
        MakeSound(addToBankSound);
    }

    public void StepSound()
    {
        MakeSound(stepSound);
    }

    /// <summary>
    /// Play a given sound
    /// </summary>
    private void MakeSound(AudioClip originalClip)
    {
        // PlayClipAtPoint spawns a temporary audio object at this transform's position, so
        // overlapping effects don't cut each other off and this object needs no AudioSource.
        AudioSource.PlayClipAtPoint(originalClip, transform.position);
    }
}
