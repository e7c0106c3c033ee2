// Replaces the VR Samples' CircularProgress: the gaze progress ring's fields that the scenes set.
using UnityEngine;
using UnityEngine.UI;

namespace VRStandardAssets.Utils {
    public class CircularProgress : MonoBehaviour {
        public float m_Duration;
        public float m_DefaultDistance;
        public bool m_UseNormal;
        public Image m_Image;
        public Transform m_Camera;
        public Transform m_Transform;
    }
}
