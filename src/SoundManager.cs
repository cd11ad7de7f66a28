/*
 * Plays four named effect clips through one source, whose mute state IsSfxOn reports; Game.Start
 * sets the clips and the source.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    [SerializeField]
    private AudioSource source;

    [SerializeField]
    private AudioClip mascotUnlocked;

    [SerializeField]
    private AudioClip menuSwipeMascot;

    [SerializeField]
    private AudioClip storeLightsOn;

    [SerializeField]
    private AudioClip storeLightsOff;

    public bool IsSfxOn
    {
        get
        {
            // This only reads the source's mute flag; nothing here changes it.
            return !source.mute;
        }
    }

    public void PlayMascotUnlocked()
    {
        // PlayOneShot lets effects overlap on the single source.
        source.PlayOneShot(mascotUnlocked);
    }

    public void PlayMenuSwipeMascot()
    {
        source.PlayOneShot(menuSwipeMascot);
    }

    public void PlayStoreLightsOn()
    {
        source.PlayOneShot(storeLightsOn);
    }

    public void PlayStoreLightsOff()
    {
        source.PlayOneShot(storeLightsOff);
    }
}
