/*
 * Plays randomly chosen creature idle and run clips in three sizes through SoundManager, allowing
 * each of the six size-and-action pairs at most one clip per 1.3 seconds of level time. The static
 * play methods read the clip arrays through the static instance, so an instance must have woken in
 * the scene before any of them is called. Each pair keeps its own last-play timestamp, so a tiny
 * run clip never blocks a tiny idle clip or any clip of another size.
 */
using System;

using UnityEngine;

using UnityEngine.UI;
using TMPro;

public class ChichenSound : MonoBehaviour 
{
    /// <summary>
    /// Set by Awake; the last instance to wake replaces any earlier one.
    /// </summary>
    public static ChichenSound instance = null;

    /// <summary>
    /// Each array holds two variants, and the play methods pick one with Random.Range over its
    /// Length, so adding entries needs no other change.
    /// </summary>
    private eSoundClips[] smallIdleClips = new eSoundClips[]{ eSoundClips.Chichens_SFXv3_Chichen_tiny_idle1,eSoundClips.Chichens_SFXv3_Chichen_tiny_idle2};
    private eSoundClips[] mediumIdleClips = new eSoundClips[]{ eSoundClips.Chichens_SFXv3_Chichen_avg_idle1,eSoundClips.Chichens_SFXv3_Chichen_avg_idle2};
    private eSoundClips[] bigIdleClips = new eSoundClips[]{ eSoundClips.Chichens_SFXv3_Chichen_phat_idle1,eSoundClips.Chichens_SFXv3_Chichen_phat_idle2};

    private eSoundClips[] smallRunClips = new eSoundClips[]{ eSoundClips.Chichens_SFXv3_Chichen_tiny_run1,eSoundClips.Chichens_SFXv3_Chichen_tiny_run2};
    private eSoundClips[] mediumRunClips = new eSoundClips[]{ eSoundClips.Chichens_SFXv3_Chichen_avg_run1,eSoundClips.Chichens_SFXv3_Chichen_avg_run2};
    private eSoundClips[] bigRunClips = new eSoundClips[]{ eSoundClips.Chichens_SFXv3_Chichen_phat_run1,eSoundClips.Chichens_SFXv3_Chichen_phat_run2};

    /// <summary>
    /// The static timestamps survive scene loads, but timeSinceLevelLoad resets with them, so each
    /// new instance clears them when it wakes.
    /// </summary>
    private static float lastTinyIdleClip;
    private static float lastTinyRunClip;

    private static float lastMediumIdleCLip;
    private static float lastMediumRunClip;

    private static float lasstBigIdleClip;
    private static float lastBigRunClip;

    private void Awake()
    {
        instance = this;
        lastTinyIdleClip = lastTinyRunClip = lastMediumIdleCLip = lastMediumRunClip = lasstBigIdleClip = lastBigRunClip = 0f;
    }


    public static void PlayRandomTinyIdle()
    {
        // Example: after a play at 2.0 s the next one passes only once level time exceeds 3.3 s;
        // with the timestamps reset to 0, even the first call waits until level time passes 1.3 s.
        if(Time.timeSinceLevelLoad > lastTinyIdleClip + 1.3f){
            // Only calls that play move the timestamp, so refused calls do not extend the wait.
            lastTinyIdleClip = Time.timeSinceLevelLoad;
            SoundManager.instance.PlaySound(instance.smallIdleClips[UnityEngine.Random.Range(0,instance.smallIdleClips.Length)]);
        }
    }
    public static void PlayRandomTinyRun()
    {
        if(Time.timeSinceLevelLoad > lastTinyRunClip + 1.3f){
            lastTinyRunClip = Time.timeSinceLevelLoad;
            SoundManager.instance.PlaySound(instance.smallRunClips[UnityEngine.Random.Range(0,instance.smallRunClips.Length)]);
        }
    }

    public static void PlayRandomMediumIdle()
    {
        if(Time.timeSinceLevelLoad > lastMediumIdleCLip + 1.3f){
            lastMediumIdleCLip = Time.timeSinceLevelLoad;
            SoundManager.instance.PlaySound(instance.mediumIdleClips[UnityEngine.Random.Range(0,instance.mediumIdleClips.Length)]);
        }
    }
    public static void PlayRandomMediumRun()
    {
        if(Time.timeSinceLevelLoad > lastMediumRunClip + 1.3f){
            lastMediumRunClip = Time.timeSinceLevelLoad;
            SoundManager.instance.PlaySound(instance.mediumRunClips[UnityEngine.Random.Range(0,instance.mediumRunClips.Length)]);
        }
    }

    public static void PlayRandomBigIdle()
    {
        if(Time.timeSinceLevelLoad > lasstBigIdleClip + 1.3f){
            lasstBigIdleClip = Time.timeSinceLevelLoad;
            SoundManager.instance.PlaySound(instance.bigIdleClips[UnityEngine.Random.Range(0,instance.bigIdleClips.Length)]);
        }
    }
    public static void PlayRandomBigRun()
    {
        if(Time.timeSinceLevelLoad > lastBigRunClip + 1.3f){
            lastBigRunClip = Time.timeSinceLevelLoad;
            SoundManager.instance.PlaySound(instance.bigRunClips[UnityEngine.Random.Range(0,instance.bigRunClips.Length)]);
        }
    }
}
