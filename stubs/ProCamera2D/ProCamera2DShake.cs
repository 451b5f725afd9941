// Stand-in for ProCamera2D's shake extension (Com.LuisPedroFonseca.ProCamera2D.ProCamera2DShake). A plain
// component that counts shakes instead of moving the camera. Instance is the last enabled one; when there is
// none, it is found in the scene or, failing that, added to the main camera (or to a new object).
// Host side: ProCamera2DShake.TotalShakes over all of them.
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ProCamera2DShake : MonoBehaviour
    {
        static ProCamera2DShake instance;

        /// <summary>Host side: shakes asked of every shake component since the start (or the last reset).</summary>
        public static int TotalShakes { get; internal set; }

        public static ProCamera2DShake Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType<ProCamera2DShake>();
                }
                if (instance == null)
                {
                    Camera cam = Camera.main;
                    GameObject host = cam != null ? cam.gameObject : new GameObject("ProCamera2DShake");
                    instance = host.AddComponent<ProCamera2DShake>();
                }
                return instance;
            }
        }

        void Awake()
        {
            instance = this;
        }

        void OnEnable()
        {
            instance = this;
        }

        void OnDestroy()
        {
            if (instance == this) instance = null;
        }

        public void Shake()
        {
            TotalShakes++;
        }
    }
}
