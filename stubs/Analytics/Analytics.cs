// Stand-in for Unity Analytics (namespace UnityEngine.Analytics): CustomEvent records the event in
// Analytics.Recorded (host side) and logs it through UnityEngine.Debug. Nothing is sent anywhere.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public class RecordedEvent
        {
            public string name;
            public Dictionary<string, object> parameters;

            public override string ToString()
            {
                if (parameters == null || parameters.Count == 0) return name;
                return name + " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}";
            }
        }

        /// <summary>Host side: every custom event, in order.</summary>
        public static readonly List<RecordedEvent> Recorded = new List<RecordedEvent>();

        public static void CustomEvent(string customEventName)
        {
            CustomEvent(customEventName, null);
        }

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            var e = new RecordedEvent
            {
                name = customEventName,
                parameters = eventData == null ? new Dictionary<string, object>() : new Dictionary<string, object>(eventData)
            };
            Recorded.Add(e);
            Debug.Log("Analytics: " + e);
        }

        internal static void HostReset()
        {
            Recorded.Clear();
        }
    }
}
