// Stands in for Unity Analytics: records and logs each custom event.
using System.Collections.Generic;

namespace UnityEngine.Analytics {
    public static class Analytics {
        public static readonly List<KeyValuePair<string, IDictionary<string, object>>> Events = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) {
            Events.Add(new KeyValuePair<string, IDictionary<string, object>>(customEventName, eventData));
            Debug.Log("Unity Analytics: " + customEventName + " " + string.Join(", ", eventData));
        }
    }
}
