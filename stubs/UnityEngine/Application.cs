// Stands in for Unity's Application: the system language, which the host sets, and quitting, which is recorded.
namespace UnityEngine {
    public static class Application {
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        public static bool QuitCalled { get; internal set; }

        public static void Quit() {
            QuitCalled = true;
            Debug.Log("Application: quit");
        }
    }

    public enum SystemLanguage {
        Chinese,
        ChineseSimplified,
        English
    }
}
