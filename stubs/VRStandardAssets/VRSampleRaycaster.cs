// Replaces the VR Samples' VRSampleRaycaster: the fields that the scenes set.
using UnityEngine;

namespace VRStandardAssets.Utils {
    public class VRSampleRaycaster : MonoBehaviour {
        public Transform m_Camera;
        public int m_ExclusionLayers;
    }
}
