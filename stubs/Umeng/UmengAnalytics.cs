// Stands in for the Umeng analytics SDK: records and logs each event that it is sent.
using System.Collections.Generic;
using UnityEngine;

public static class UmengAnalytics {
    public static readonly List<KeyValuePair<string, Dictionary<string, string>>> Events = new List<KeyValuePair<string, Dictionary<string, string>>>();

    public static void Event(string eventId, Dictionary<string, string> attributes) {
        Events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventId, attributes));
        Debug.Log("Umeng: " + eventId + (attributes == null ? "" : " " + string.Join(", ", attributes)));
    }
}
