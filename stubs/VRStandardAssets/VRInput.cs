// Replaces the VR Samples' VRInput, as this project extended it: the controller's app button and the phone's back key.
using System;
using UnityEngine;

namespace VRStandardAssets.Utils {
    public class VRInput : MonoBehaviour {
        public event Action OnHandleBack;
        public event Action OnPhonePhysicsBack;

        private void Update() {
            if (GvrController.AppButtonDown && OnHandleBack != null) {
                OnHandleBack();
            }
            if (Input.GetKeyDown(KeyCode.Escape) && OnPhonePhysicsBack != null) {
                OnPhonePhysicsBack();
            }
        }
    }
}
