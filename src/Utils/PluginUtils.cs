/*
 * Forwards events to Umeng's UmengAnalytics.Event; the one-argument form sends no attributes,
 * passing null in their place.
 */
using System.Collections.Generic;

namespace VRPlayer.Utils {
    public class PluginUtils {
        /// <summary>
        /// 友盟统计
        /// </summary>
        public class Umeng {
            public static void Event(string eventId) {
                UmengAnalytics.Event(eventId, null);
            }

            public static void Event(string eventId, Dictionary<string, string> attributes) {
                UmengAnalytics.Event(eventId, attributes);
            }
        }
    }
}
