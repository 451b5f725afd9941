// Stand-in for Unity Analytics (namespace UnityEngine.Analytics): CustomEvent logs the event through
// UnityEngine.Debug. Nothing is sent anywhere.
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

        /// <summary>
        /// Both overloads return void in this stub, unlike Unity's CustomEvent, which returns an
        /// AnalyticsResult.
        /// </summary>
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
            Debug.Log("Analytics: " + e);
        }
    }
}
