/*
 * Lock stores the camera's forward vector and puts UnLockController into lock mode with this
 * button; getAngle measures the head's turn from that vector, and UnLock only clears lock mode.
 */
using UnityEngine;
using VRPlayer.Scenes;

namespace VRPlayer.GUIs {
    /// <summary>
    /// 锁定按钮：锁定时记下头的朝向，转头超过一定角度后解锁
    /// </summary>
    public class LockButton : MonoBehaviour {
        public UnLockController unLockController;
        private Transform head;
        private Vector3 lockedForward;

        public void Lock() {
            head = FindObjectOfType<BaseScene>().UsedCamera.transform;
            lockedForward = head.forward;
            unLockController.LockButton = this;
            unLockController.IsLockMode = true;
        }

        /// <summary>
        /// Needs Lock to have run first, since head is set there; yields 0 to 180 degrees.
        /// </summary>
        public float getAngle {
            get { return Vector3.Angle(lockedForward, head.forward); }
        }

        public void UnLock() {
            unLockController.IsLockMode = false;
        }
    }
}
