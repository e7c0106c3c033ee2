/*
 * True only when the system language is Chinese or ChineseSimplified; any other gives false.
 */
using UnityEngine;

namespace VRPlayer.Utils {
    public class LocaleLuaguageUtils {
        public static bool isCN() {
            return Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified;
        }
    }
}
