// Stands in for the Unity engine: AudioClip, AudioSource and AudioListener (silent; playing is tracked in game time).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        [SerializeField] float m_Length = 1f;

        public AudioClip() { }

        // Seconds; the stand-in sets it (Resources gives 1).
        public float length { get { return m_Length; } internal set { m_Length = value; } }
    }

    public class AudioBehaviour : Behaviour { }

    public class AudioSource : AudioBehaviour
    {
        [SerializeField] AudioClip m_Clip;
        [SerializeField] float m_Volume = 1f;
        [SerializeField] float m_Pitch = 1f;
        [SerializeField] bool m_Loop;
        [SerializeField] bool m_PlayOnAwake = true;

        bool m_Playing;
        float m_PlayStart;     // game time at which the clip started with Play was at position 0
        float m_OneShotEnd;    // game time when the last PlayOneShot ends

        public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
        // Clamped to 0..1, as in Unity.
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
        public bool loop { get { return m_Loop; } set { m_Loop = value; } }
        public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }

        // Seconds of game time played, at the clip's pitch, since Play.
        float Elapsed { get { return (Time.time - m_PlayStart) * System.Math.Abs(m_Pitch); } }
        bool ClipPlaying { get { return m_Playing && m_Clip != null && (m_Loop || Elapsed < m_Clip.length); } }

        public bool isPlaying { get { return ClipPlaying || Time.time < m_OneShotEnd; } }

        // Playback position of the clip started with Play, in seconds (0 when not playing).
        public float time
        {
            get
            {
                if (!ClipPlaying) return 0f;
                float length = m_Clip.length;
                return m_Loop && length > 0f ? Elapsed % length : Elapsed;
            }
            set
            {
                float p = System.Math.Abs(m_Pitch);
                float length = m_Clip != null ? m_Clip.length : 0f;
                float t = Mathf.Clamp(value, 0f, length);
                m_PlayStart = p > 0f ? Time.time - t / p : Time.time;
            }
        }

        bool CanPlay { get { return enabled && gameObject.activeInHierarchy; } }

        public void Play()
        {
            if (m_Clip == null || !CanPlay) return;
            m_Playing = true;
            m_PlayStart = Time.time;
        }

        public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null || !CanPlay) return;
            float p = System.Math.Abs(m_Pitch);
            float end = p > 0f ? Time.time + clip.length / p : float.PositiveInfinity;
            m_OneShotEnd = System.Math.Max(m_OneShotEnd, end);
        }

        public void Stop()
        {
            m_Playing = false;
            m_OneShotEnd = 0f;
        }
    }

    public class AudioListener : AudioBehaviour { }
}
