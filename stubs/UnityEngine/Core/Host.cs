// Stands in for the Unity player's side of the engine (not a Unity API): what the player program and the tests
// call to register scenes and assets, run frames, feed input, focus and quit.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static bool s_QuitRequested;
        static readonly List<string> s_OpenedUrls = new List<string>();

        // Forget every object, scene, registered scene builder and resource, PlayerPrefs in memory, Time, Input,
        // the quit flag and opened URLs. Game statics are the caller's.
        public static void Reset()
        {
            Engine.Reset();
            SceneManager.Reset();
            Resources.Reset();
            PlayerPrefs.Forget();
            Time.Reset();
            Input.HostReset();
            StandInPackages.Reset();
            Application.targetFrameRate = -1;
            PointerOverUI = false;
            s_QuitRequested = false;
            s_OpenedUrls.Clear();
        }

        public static void RegisterScene(int buildIndex, string name, Action build) { SceneManager.Register(buildIndex, name, build); }

        public static void RegisterResource(string path, Object asset) { Resources.Register(path, asset); }

        // A prefab asset: in no scene, never gets lifecycle calls; children parented under it are assets too.
        public static GameObject CreatePrefab(string name)
        {
            Engine.s_CreatingAsset = true;
            try { return new GameObject(name); }
            finally { Engine.s_CreatingAsset = false; }
        }

        public static void LoadFirstScene() { SceneManager.LoadScene(0); }

        public static void Frame() { Engine.Frame(); }

        public static void Run(float seconds)
        {
            double end = Time.s_Time + seconds;
            while (Time.s_Time + 1e-6 < end) Engine.Frame();
        }

        public static void Touch(Vector2 screenPosition) { Input.HostTouch(screenPosition); }

        public static void PressKey(KeyCode key) { Input.HostKey(key); }

        public static void Focus(bool hasFocus) { Engine.Focus(hasFocus); }

        public static void Quit()
        {
            Engine.Quit();
            PlayerPrefs.Save();
        }

        public static bool PointerOverUI { get; set; }

        public static bool QuitRequested { get { return s_QuitRequested; } }

        public static List<string> OpenedUrls { get { return s_OpenedUrls; } }
    }
}
