// Stands in for the Unity engine: UnityEngine.Time. Game time, advanced only by the player loop (Host.Frame:
// 1/30 s a frame, fixed steps of 0.02 s). Inside FixedUpdate (and WaitForFixedUpdate resumes) the values are
// the fixed step's, as in Unity.
namespace UnityEngine
{
    public static class Time
    {
        internal const double FrameLength = 1.0 / 30.0;
        internal static double s_Time, s_FixedTime, s_LevelLoadTime;
        internal static long s_FixedSteps;
        internal static bool s_InFixed;
        static float s_FixedDeltaTime = 0.02f;

        // The current time: the fixed step's time inside the fixed phase.
        internal static double Now { get { return s_InFixed ? s_FixedTime : s_Time; } }

        public static float time { get { return (float)Now; } }
        public static float fixedDeltaTime { get { return s_FixedDeltaTime; } set { s_FixedDeltaTime = value; } }
        public static float timeSinceLevelLoad { get { return (float)System.Math.Max(0.0, Now - s_LevelLoadTime); } }

        internal static void BeginFrame()
        {
            s_Time += FrameLength;
        }

        internal static bool BeginFixedStep()
        {
            double next = (s_FixedSteps + 1) * (double)s_FixedDeltaTime;
            if (next > s_Time + 1e-9) return false;
            s_FixedSteps++;
            s_FixedTime = next;
            s_InFixed = true;
            return true;
        }

        internal static void EndFixedStep() { s_InFixed = false; }

        internal static void LevelLoaded() { s_LevelLoadTime = s_Time; }

        internal static void Reset()
        {
            s_Time = s_FixedTime = s_LevelLoadTime = 0;
            s_FixedSteps = 0;
            s_InFixed = false;
            s_FixedDeltaTime = 0.02f;
        }
    }
}
