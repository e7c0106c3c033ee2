// Stands in for Unity's VRSettings: the name of the VR device loaded, which the host sets.
namespace UnityEngine.VR {
    public static class VRSettings {
        public static string loadedDeviceName { get; set; }
    }
}
