// Stands in for Unity's SystemInfo: the phone's model, which the host sets.
namespace UnityEngine {
    public static class SystemInfo {
        public static string deviceModel { get; set; }
    }
}
