/*
 * Plays its clip each time the object is enabled, through the music-fade path when Faded is set.
 */
using UnityEngine;

using UnityEngine.UI;
using TMPro;

public class OnEnablePlaySound : MonoBehaviour
{
    public eSoundClips clip;
    public bool Faded;
    private void OnEnable()
    {
        if(!Faded)
            SoundManager.instance.PlaySound(clip);
        else
            SoundManager.instance.PlaySoundMusicFade(clip);
    }
}
