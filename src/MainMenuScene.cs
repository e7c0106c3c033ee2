/*
 * Drives the main menu. It requires a Dialog and a CylinderListController in Awake, and on Start
 * it clears the manager's current VideoPlayController. After a 2-second delay it polls for an
 * outside chain every 3 seconds. Once VideoSourceManager holds an OutsideChain, Update shows the
 * dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using VRPlayer.GUIs;
using VRPlayer.i18n;
using VRPlayer.MedaiPlayer;
using VRPlayer.Utils;
using VRStandardAssets.Utils;

namespace VRPlayer.Scenes {
    public class MainMenuScene : VRInteractionScene {

        public Dialog dialog;
        public CylinderListController cylinderListController;

        public MainMenuScene() {
        }

        protected override void Awake()
        {
            base.Awake();
            if (dialog == null)
            {
                throw new MissingComponentException("Dialog not attached!");
            }
            if (cylinderListController == null)
            {
                throw new MissingComponentException("cylinderListController not attached!");
            } 
        }

        protected override void Start() {
            base.Start();
            VideoSourceManager.Instance.VideoPlayController = null;
            // InvokeRepeating finds the method by its name string, so renaming RequestOutsideChain
            // stops the polling without a compile error.
            InvokeRepeating("RequestOutsideChain", 2f, 3f);
        }

        private void RequestOutsideChain()
        {
            // InvokeRepeating keeps firing while the component is disabled, so this check skips
            // the request in that state.
            if(isActiveAndEnabled)
                VideoSourceManager.Instance.AirPlayDataService.RequestOutsideChainWrapper();
        }

        protected override void Update() {
            base.Update();
            // Checked every frame; nothing here hides the dialog again once it has been shown.
            if (VideoSourceManager.Instance.OutsideChain != null)
            {
                dialog.gameObject.SetActive(true);
            }
        }
    }
}
