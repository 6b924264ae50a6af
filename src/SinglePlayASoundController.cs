/*
 * Gives each of five inspector clips its own public method. Each one passes its clip to
 * `PlayASound`, which plays it with `PlayOneShot` on this object's AudioSource.
 */
using UnityEngine;

/// <summary>
/// Plays one effect sound at a time on this object's AudioSource.
/// </summary>
public class SinglePlayASoundController : MonoBehaviour
{
    public AudioClip ChangeColorClip;
    public AudioClip NewRecordClip;
    public AudioClip GetGoldClip;
    public AudioClip TimeClockClip;
    public AudioClip FailClip;

    public void ChangeColorSound()
    {
        PlayASound(ChangeColorClip);
    }

    public void PlayNewRecordSound()
    {
        PlayASound(NewRecordClip);
    }

    public void GetGoldSound()
    {
        PlayASound(GetGoldClip);
    }

    public void PlayTimeClockSound()
    {
        PlayASound(TimeClockClip);
    }

    public void PlayFailSound()
    {
        PlayASound(FailClip);
    }

    private void PlayASound(AudioClip clip)
    {
        // `PlayOneShot` adds the clip without stopping what the source is already playing.
        gameObject.GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
