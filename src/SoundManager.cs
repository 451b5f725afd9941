/*
 * Manages sound effects, intro/loop music and per-world ambient audio. Clips has one slot per
 * eSoundClips name and is filled on demand from Resources "AudioClips/<name>". Effects play on
 * pooled AudioSources that are popped from a stack and pushed back once the clip's length has
 * passed. Static PlayRandom* helpers pick a random clip from a group, throttle it with a static
 * timestamp and route through the static instance, so Start must run first. Volume is kept in
 * PlayerPrefs "MUSIC_LEVEL" and mute in "MUTED", and the ambient track is swapped whenever
 * WorldSelector reports a new world.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// Indexed by (int)eSoundClips. A slot stays null until LoadClip fills it.
    /// </summary>
    public AudioClip[] Clips;

    public AudioSource MusicSource;
    public AudioSource AmbientSource;

    public eSoundClips lastWorldClip;

    public AudioListener output;

    public bool Muted = false;

    public AudioClip IntroMusicClip;
    public AudioClip MainLoopClip;

    /// <summary>
    /// Loaded once in Start so common effects do not hit Resources on first play.
    /// </summary>
    eSoundClips[] PreloadedClips = new eSoundClips[]{

        eSoundClips.Main_loop_POST,

        eSoundClips.Chichens_SFXv3_Tap_chichen1,
        eSoundClips.Chichens_SFXv3_Tap_chichen2,
        eSoundClips.Chichens_SFXv3_Tap_chichen3,
        eSoundClips.Chichens_SFXv3_Oh_oh_misc,

        eSoundClips.Chichens_SFXv3_New_Chichen,
        eSoundClips.Chichens_SFXv3_New_egg,

        eSoundClips.Chichens_SFXv3_Get_coin1,
        eSoundClips.Chichens_SFXv3_Get_coin2,
        eSoundClips.Chichens_SFXv3_Get_coin3,

        eSoundClips.Chichens_SFXv3_Tap_menu1,
        eSoundClips.Chichens_SFXv3_Tap_menu2,
        eSoundClips.Chichens_SFXv3_Tap_menu3,
        eSoundClips.Chichens_SFXv3_Tap_menu4,

        eSoundClips.Chichens_SFXv3_Tap_miss1,
        eSoundClips.Chichens_SFXv3_Tap_miss2
    };

    /// <summary>
    /// Indexed by (int)WorldManager.currentWorld, so world values must fall in 0 to 4.
    /// </summary>
    eSoundClips[] worldClips = new eSoundClips[]{

        eSoundClips.Chichens_BG1,
        eSoundClips.Chichens_BG2,
        eSoundClips.Chichens_BG3,
        eSoundClips.Chichens_BG4,
        eSoundClips.Chichens_BG5,
    };

    /// <summary>
    /// Holds only idle sources; a playing source is out of the stack until PlayClipOnSource returns
    /// it.
    /// </summary>
    private Stack<AudioSource> Sources = new Stack<AudioSource>();
    /// <summary>
    /// Set by the first SoundManager to Start; all static play helpers use it.
    /// </summary>
    public static SoundManager instance = null;

    eSoundClips[] staminaClips = new eSoundClips[]{

        eSoundClips.Chichens_SFXv3_Tap_chichen1,
        eSoundClips.Chichens_SFXv3_Tap_chichen2,
        eSoundClips.Chichens_SFXv3_Tap_chichen3,
        };

    eSoundClips[] barClips = new eSoundClips[]{

        eSoundClips.Chichens_SFXv3_Fill_bar1,
        eSoundClips.Chichens_SFXv3_Fill_bar2,

        };

    eSoundClips[] coinClips = new eSoundClips[]{

        eSoundClips.Chichens_SFXv3_Get_coin1,
        eSoundClips.Chichens_SFXv3_Get_coin2,
        eSoundClips.Chichens_SFXv3_Get_coin3,

        };

    eSoundClips[] tapCoinClips = new eSoundClips[]{

        eSoundClips.Chichens_SFXv3_Tap_coin1,
        eSoundClips.Chichens_SFXv3_Tap_coin2,

        };

    eSoundClips[] gemClips = new eSoundClips[]{

        eSoundClips.Chichens_SFXv3_Get_feather1,
        eSoundClips.Chichens_SFXv3_Get_feather2,

        };

    eSoundClips[] missedClips = new eSoundClips[]{

        eSoundClips.Chichens_SFXv3_Tap_miss1,
        eSoundClips.Chichens_SFXv3_Tap_miss2,

        };

    /// <summary>
    /// Time.timeSinceLevelLoad of each group's last sound, used to throttle repeats; static, so
    /// shared by all instances, and cleared when one starts, as the level time starts again.
    /// </summary>
    static float LastRandomStaminaTap;
    static float LastBarSound;
    static float LastMissedTapSound;
    static float LastCoinSound;
    static float LastTapCoinSound;
    static float LastGemSound;

    // Start is called before the first frame update
    void Start()
    {
        if (instance == null)
        {
            instance = this;
        }
        LastRandomStaminaTap = LastBarSound = LastMissedTapSound = LastCoinSound = LastTapCoinSound = LastGemSound = 0f;

        // Clips must exist before InitMusic, because SetAmbient indexes it.
        InitializeAudioDictionary();

        // Three sources are ready at start; GetSource adds more when all are busy.
        CreateSource();
        CreateSource();
        CreateSource();

        if (PlayerPrefs.HasKey("MUTED"))
        {
            // A stored 0 means unmuted; any other value means muted.
            Muted = PlayerPrefs.GetInt("MUTED") == 0?false:true;
        }

        InitMusic();
        // Subscribed after the first SetAmbient so later world changes reload ambient; OnDestroy
        // unsubscribes.
        WorldSelector.NewWorldSelected += SetAmbient;
    }

    void OnDestroy()
    {
        WorldSelector.NewWorldSelected -= SetAmbient;
    }

    public void InitMusic()
    {
        if(!PlayerPrefs.HasKey("MUSIC_LEVEL"))
        {
            // Writes a default of 0.8 only on first run. GetMusicVolume has its own default of 0.7
            // for when it runs first.
            PlayerPrefs.SetFloat("MUSIC_LEVEL", 0.8f);
        }

        AmbientSource.volume = PlayerPrefs.GetFloat("MUSIC_LEVEL");

        StartCoroutine(LoopDelayedMusic());
        SetAmbient();
    }

    /// <summary>
    /// Plays IntroMusicClip once, waits its full length, then restarts the source on MainLoopClip.
    /// </summary>
    IEnumerator LoopDelayedMusic()
    {
        // Music stays 0.2 below the stored level, so 0.8 gives 0.6, while ambient uses the level
        // unchanged.
        MusicSource.volume = PlayerPrefs.GetFloat("MUSIC_LEVEL") - 0.2f;

        MusicSource.clip = IntroMusicClip;
        MusicSource.Play();

        yield return new WaitForSeconds(MusicSource.clip.length);

        MusicSource.clip = MainLoopClip;
        MusicSource.Stop();
        MusicSource.Play();
    }

    public void SetMusicVolume(float value)
    {
        PlayerPrefs.SetFloat("MUSIC_LEVEL", value);
        // For example, a value of 0.5 gives music 0.3 and ambient 0.5.
        MusicSource.volume = value - 0.2f;
        AmbientSource.volume = value;
    }

    /// <summary>
    /// Also sets the volume of every sound effect in PlayClipOnSource.
    /// </summary>
    public float GetMusicVolume()
    {
        if(!PlayerPrefs.HasKey("MUSIC_LEVEL"))
        {
            PlayerPrefs.SetFloat("MUSIC_LEVEL", 0.7f);
        }

        return PlayerPrefs.GetFloat("MUSIC_LEVEL");
    }

    public void SetAmbient()
    {
        Debug.Log(WorldManager.currentWorld);
        AmbientSource.Stop();

        // Frees the previous world's clip before the new one is loaded into its slot.
        if (Clips[(int)lastWorldClip] != null)
        {
            Resources.UnloadAsset(Clips[(int)lastWorldClip]);
        }

        lastWorldClip = worldClips[(int)WorldManager.currentWorld];
        LoadClip(lastWorldClip);

        AmbientSource.clip = Clips[(int)worldClips[(int)WorldManager.currentWorld]];
        AmbientSource.Play();
        // Matches ambient playback position to the music's current time.
        AmbientSource.time = MusicSource.time;
    }

    public static void PlayRandomStaminaTap()
    {
        // At most one tap sound per 0.5 s. For example, after a sound at 3.0 a call at 3.4 is
        // ignored and one at 3.6 plays. Random.Range with ints can return any index from 0 to
        // Length-1.
        if(Time.timeSinceLevelLoad > LastRandomStaminaTap + 0.5f)
        {
            LastRandomStaminaTap = Time.timeSinceLevelLoad;
            instance.PlaySound(instance.staminaClips[Random.Range(0, instance.staminaClips.Length)]);
        }
    }

    public static void PlayRandomBarSound()
    {
        // Bar sounds may repeat every 0.2 s.
        if (Time.timeSinceLevelLoad > LastBarSound + 0.2f)
        {
            LastBarSound = Time.timeSinceLevelLoad;
            instance.PlaySound(instance.barClips[Random.Range(0, instance.barClips.Length)]);
        }

    }

    public static void PlayRandomMissedTap()
    {
        // Missed-tap sounds may repeat every 0.4 s.
        if (Time.timeSinceLevelLoad > LastMissedTapSound + 0.4f)
        {
            LastMissedTapSound = Time.timeSinceLevelLoad;
            instance.PlaySound(instance.missedClips[Random.Range(0, instance.missedClips.Length)]);
        }

    }

    public static void PlayRandomCoinSound()
    {
        // Coin, tap-coin and gem groups each wait 0.5 s between sounds.
        if (Time.timeSinceLevelLoad > LastCoinSound + 0.5f)
        {
            LastCoinSound = Time.timeSinceLevelLoad;
            instance.PlaySound(instance.coinClips[Random.Range(0, instance.coinClips.Length)]);
        }
    }

    public static void PlayRandomTapCoinSound()
    {
        if (Time.timeSinceLevelLoad > LastTapCoinSound + 0.5f)
        {
            LastTapCoinSound = Time.timeSinceLevelLoad;
            instance.PlaySound(instance.tapCoinClips[Random.Range(0, instance.tapCoinClips.Length)]);
        }
    }

    public static void PlayRandomGemSound()
    {
        if (Time.timeSinceLevelLoad > LastGemSound + 0.5f)
        {
            LastGemSound = Time.timeSinceLevelLoad;
            instance.PlaySound(instance.gemClips[Random.Range(0, instance.gemClips.Length)]);
        }
    }

    void InitializeAudioDictionary()
    {
        // Sized to the number of enum names, which relies on eSoundClips values running 0 to
        // count-1.
        Clips = new AudioClip[System.Enum.GetNames(typeof(eSoundClips)).Length];

        for(int i = 0; i < PreloadedClips.Length; i++)
        {
            LoadClip(PreloadedClips[i]);
        }
    }

    void CreateSource()
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        source.loop = false;
        source.playOnAwake = false;
        source.Stop();

        Sources.Push(source);
    }

    AudioSource GetSource()
    {
        // The pool grows when sounds overlap and never shrinks.
        if(Sources.Count <= 0)
        {
            CreateSource();
        }

        return Sources.Pop();
    }

    public void MuteSound()
    {
        // Only PlaySound checks Muted; music and ambient keep playing.
        Muted = true;
        PlayerPrefs.SetInt("MUTED", 1);
    }

    public void UnMuteSound()
    {
        Muted = false;
        PlayerPrefs.SetInt("MUTED", 0);
    }

    public void PlaySound(eSoundClips clip)
    {
        if(Muted)
        {
            return;
        }

        LoadClip(clip);

        AudioSource source = GetSource();
        // Reaching the clip through its slot needs LoadClip first; a clip missing from Resources
        // leaves the slot null.
        StartCoroutine(PlayClipOnSource(source, Clips[(int)clip]));
    }

    /// <summary>
    /// Holds the running fade so a new call can stop it and only one fade sets music volume.
    /// </summary>
    IEnumerator FadeMusicNum;
    /// <summary>
    /// Lowers the music while the clip plays. At level 0.8 the music is 0.2 for 1.3 s, then 0.4,
    /// then 0.6 after 0.1 s more.
    /// </summary>
    public void PlaySoundMusicFade(eSoundClips clip)
    {
        LoadClip(clip);

        if (FadeMusicNum != null)
        {
            StopCoroutine(FadeMusicNum);
        }

        FadeMusicNum = PlayAudioFadeRoutine(1.3f);
        StartCoroutine(FadeMusicNum);

        PlaySound(clip);
    }

    IEnumerator PlayAudioFadeRoutine(float Delay)
    {
        MusicSource.volume = GetMusicVolume() - 0.6f;

        yield return new WaitForSeconds(Delay);

        MusicSource.volume = GetMusicVolume() - 0.4f;

        yield return new WaitForSeconds(0.1f);

        MusicSource.volume = GetMusicVolume() - 0.2f;

    }

    void LoadClip(eSoundClips clip)
    {
        if(Clips[(int)clip] == null)
        {
            // The enum name is the file name, so a value X loads "AudioClips/X". A failed load
            // keeps the slot null and is tried again on the next call.
            Clips[(int)clip] = Resources.Load<AudioClip>("AudioClips/" + clip);
        }
    }

    IEnumerator PlayClipOnSource(AudioSource iSource, AudioClip clip)
    {
        // The wait uses the clip length, so the source goes back to the pool only when the
        // one-shot has ended.
        float clipLength = clip.length;
        iSource.volume = GetMusicVolume();

        iSource.PlayOneShot(clip);
        yield return new WaitForSeconds(clipLength);
        iSource.Stop();

        Sources.Push(iSource);

    }


}
