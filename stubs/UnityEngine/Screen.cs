// Stands in for Unity's Screen: the phone screen's orientation.
namespace UnityEngine {
    public static class Screen {
        public static ScreenOrientation orientation { get; set; }
    }

    public enum ScreenOrientation {
        Portrait,
        LandscapeLeft
    }
}
