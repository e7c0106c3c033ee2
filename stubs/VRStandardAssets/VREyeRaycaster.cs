// Replaces the VR Samples' VREyeRaycaster, as this project extended it: the fields that the scenes set.
using UnityEngine;
using VRPlayer.Scenes;

namespace VRStandardAssets.Utils {
    public class VREyeRaycaster : MonoBehaviour {
        public Transform m_Camera;
        public int m_ExclusionLayers;
        public Reticle m_Reticle;
        public CircularProgress m_CircularProgress;
        public VRInput m_VrInput;
        public float m_DelaySeconds;
        public float m_DebugRayLength;
        public float m_DebugRayDuration;
        public float m_RayLength;

        public VRInteractionScene VrInteractionScene { get; set; }
    }
}
