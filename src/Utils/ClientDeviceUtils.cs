using UnityEngine;
using UnityEngine.VR;

namespace VRPlayer.Utils {
    public class ClientDeviceUtils {
        public static string GetVRSDKType() {
            return VRSettings.loadedDeviceName;
        }

        public static string GetDeviceType() {
            return SystemInfo.deviceModel;
        }
    }
}
