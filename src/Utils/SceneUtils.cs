/*
 * Loads the Loading, MainMenu or NoviceHelp scene by name, names that SceneBuilder also builds by.
 */
using UnityEngine.SceneManagement;

namespace VRPlayer.Utils {
    public class SceneUtils {
        public static void LoadLoading() {
            SceneManager.LoadScene("Loading");
        }

        public static void LoadMainMenu() {
            SceneManager.LoadScene("MainMenu");
        }

        public static void NoviceHelpScene() {
            SceneManager.LoadScene("NoviceHelp");
        }
    }
}
