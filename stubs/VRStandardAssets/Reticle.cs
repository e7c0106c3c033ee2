// Replaces the VR Samples' Reticle, as this project extended it: what the scenes set on it.
using UnityEngine;
using UnityEngine.UI;

namespace VRStandardAssets.Utils {
    public class Reticle : MonoBehaviour {
        public Image Image { get; set; }
        public Transform ReticleTransform { get; set; }
        public Transform Camera { get; set; }
        public float DefaultDistance { get; set; }
    }
}
