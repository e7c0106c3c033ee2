/*
 * Announces Daydream controller changes: Update, called each frame, raises OnHandleCanBeUsed with
 * the hand or OnHandleNotBeUsed with -1 when the connection differs from the last announced state.
 * Regaining focus or resuming clears that state so it is announced again.
 */
using System;
using UnityEngine;
using VRPlayer.GUIs;

namespace VRPlayer.Utils {
    /// <summary>
    /// Daydream手柄：连接与断开时切换手柄或注视交互
    /// </summary>
    public class HandleController {
        public static readonly HandleController Instance = new HandleController();

        public event Action<int> OnHandleCanBeUsed;
        public event Action<int> OnHandleNotBeUsed;

        private bool? wasConnected;     // null: 下一次Update重新通知手柄状态

        public bool IsControllerConnected {
            get { return GvrController.IsConnected; }
        }

        public bool IsUseHandle { get; private set; }

        public void Update() {
            // Compares against the last announced state; a null wasConnected never equals a bool,
            // so that Update always goes on.
            if (wasConnected == IsControllerConnected) {
                return;
            }
            // When connected with the SETTING_INTERACTION preference at 0, nothing is announced,
            // yet the state is still recorded below, so no event fires until the connection
            // changes again.
            if (!IsControllerConnected) {
                HandleNotCanBeUsed();
            }
            else if (PlayerPrefs.GetInt("SETTING_INTERACTION", 1) != 0) {
                HandleCanBeUsed();
            }
            wasConnected = IsControllerConnected;
        }

        public void HandleCanBeUsed() {
            wasConnected = IsControllerConnected;
            IsUseHandle = true;
            if (OnHandleCanBeUsed != null) {
                // Left-handed sends 0 and right-handed 1, following the enum's order.
                OnHandleCanBeUsed((int)(GvrController.IsLeftHanded ? HandleHelpItemBehaviour.Left : HandleHelpItemBehaviour.Right));
            }
        }

        public void HandleNotCanBeUsed() {
            wasConnected = IsControllerConnected;
            IsUseHandle = false;
            if (OnHandleNotBeUsed != null) {
                OnHandleNotBeUsed(-1);
            }
        }

        public void OnApplicationFocus(bool hasFocus) {
            if (hasFocus) {
                wasConnected = null;
            }
        }

        public void OnApplicationPause(bool pauseStatus) {
            if (!pauseStatus) {
                wasConnected = null;
            }
        }
    }
}
