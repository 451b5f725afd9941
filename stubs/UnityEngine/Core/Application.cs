// Stands in for the Unity engine: Application (an Android player), RuntimePlatform, SystemLanguage, Debug (to
// stderr), Screen (720x1280) and SystemInfo.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer = 1, IPhonePlayer = 8, Android = 11
    }

    public enum SystemLanguage { English = 10, Spanish = 34 }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// This is always English here, whatever the machine's language, while Unity reports the
        /// device's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

        public static void Quit()
        {
            Debug.Log("Application.Quit()");
            // This only flags the request for the host: unlike a Unity player, the process keeps
            // running and the call returns.
            Host.s_QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL(" + url + ")");
            Host.OpenedUrls.Add(url);
        }
    }

    public static class Debug
    {
        static void Write(string level, object message)
        {
            Console.Error.WriteLine(level + (message == null ? "Null" : message.ToString()));
        }

        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }
        public static void LogException(Exception exception, Object context) { Write("Exception: ", exception); }
    }

    public static class Screen
    {
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
    }

    public static class SystemInfo
    {
        static string s_Id;

        // Stable across runs on one machine: derived from the machine and user names.
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_Id == null)
                {
                    byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    s_Id = Convert.ToHexString(hash).ToLowerInvariant();
                }
                return s_Id;
            }
        }
    }
}
