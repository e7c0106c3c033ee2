// Stands in for Unity's Time: simulated time that the host's frames advance.
namespace UnityEngine {
    public static class Time {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }
    }
}
