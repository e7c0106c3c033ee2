// Stands in for Unity's SceneManager: the scene loads at the end of the frame, as in Unity.
namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        public static void LoadScene(string sceneName) {
            Engine.pendingScene = sceneName;
        }
    }
}
