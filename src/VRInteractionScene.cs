/*
 * Adds gaze and controller input on top of BaseScene's camera rig. Awake builds two input paths: a
 * gaze path (VRInput, VREyeRaycaster, CircularProgress and the camera Reticle) and a controller
 * path whose raycaster sits on the pointer's Laser. The used* fields point at whichever path is
 * active. HandleController events swap them through HandleHandleCanBeUsed and
 * HandleHandleNotBeUsed, and Awake starts on the gaze path. Start picks a path from the
 * "SETTING_INTERACTION" preference. The scene also forwards focus, pause and per-frame updates to
 * HandleController and handles both back buttons.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;
using VRPlayer.GUIs;
using VRPlayer.i18n;
using VRPlayer.MedaiPlayer;
using VRPlayer.Utils;
using VRStandardAssets.Utils;

namespace VRPlayer.Scenes {
    /// <summary>
    /// 带有交互的场景
    /// </summary>
    public abstract class VRInteractionScene : BaseScene {
        //Daydream手柄的交互类
        private VRInput usedVRInput;
        /// <summary>
        /// The active raycaster; the two handle handlers switch it between normalEyeRaycaster and
        /// rightHandShankEyeRaycaster.
        /// </summary>
        private VREyeRaycaster usedEyeRaycaster;
        private CircularProgress usedCircularProgress;  // 注视进度脚本
        // 无手柄
        private VRInput normalVRInput;
        private VREyeRaycaster normalEyeRaycaster;     // 射线触发脚本
        private VRSampleRaycaster sampleRaycaster;      // 射线触发脚本
        private CircularProgress normalCircularProgress;
        // 带手柄
        private VRInput handShankVRInput;
        private VREyeRaycaster leftHandShankEyeRaycaster;
        private VREyeRaycaster rightHandShankEyeRaycaster;

        #region
        // Event
        public event Action OnPrepareNextPage;
        public event Action OnPreparePrevPage;
        public event Action OnPrePageEnd;
        public event Action OnPreparePageOut;
        #endregion

        //iOS接口
        [DllImport("__Internal", EntryPoint = "_PauseUnity")]
        private static extern void _PauseUnity();

        protected VRInteractionScene() {
        }

        void OnApplicationFocus(bool hasFocus) {
            HandleController.Instance.OnApplicationFocus(hasFocus);
        }

        protected override void OnApplicationPause(bool pauseStatus) {
            base.OnApplicationPause(pauseStatus);
            HandleController.Instance.OnApplicationPause(pauseStatus);
        }


        #region Daydream
        /// <summary>
        /// PlatformMsgReceiver is added before base.Awake builds the rig. The null checks confirm
        /// that InnerHandleHandShankNotBeUsed(-1) filled in the gaze path.
        /// </summary>
        protected override void Awake() {
            //接受平台传过来的消息
            gameObject.AddComponent<PlatformMsgReceiver>();
            base.Awake();
            CreatNormalVrIteractionComponent();
            if (usedVRInput == null) {
                throw new MissingComponentException("Daydreanm Input not attached!");
            }
            if (usedEyeRaycaster == null) {
                throw new MissingComponentException("Daydream EyeRaycaster not attached!");
            }
            if (usedCircularProgress == null) {
                throw new MissingComponentException("Daydream usedCircularProgress not attached!");
            }
        }

        protected override void Start() {
            base.Start();
            // SETTING_INTERACTION defaults to 1. A value of 0 calls HandleNotCanBeUsed, and 1
            // calls HandleCanBeUsed only when a controller is connected; any other value keeps the
            // gaze path chosen in Awake.
            if (PlayerPrefs.GetInt("SETTING_INTERACTION", 1) == 0) {
                HandleController.Instance.HandleNotCanBeUsed();                
            }
            else if (PlayerPrefs.GetInt("SETTING_INTERACTION", 1) == 1 && HandleController.Instance.IsControllerConnected) {
                HandleController.Instance.HandleCanBeUsed();
            }
        }

        /// <summary>
        /// These properties return the currently selected path, so a reference cached by another
        /// script can become outdated after a switch.
        /// </summary>
        public VRInput UsedVRInput {
            get { return usedVRInput; }
        }

        public VREyeRaycaster UsedVREyeRaycaster {
            get { return usedEyeRaycaster; }
        }

        /// <summary>
        /// The sample raycaster is created once on the camera and does not change with the handle
        /// state.
        /// </summary>
        public VRSampleRaycaster SampleVREyeRaycaster {
            get { return sampleRaycaster; }
        }

        public CircularProgress UsedCircularProgress {
            get { return usedCircularProgress; }
        }

        /// <summary>
        /// Both paths are built first; -1 matches neither hand and selects the gaze path, so the
        /// used* fields are set before Awake's null checks.
        /// </summary>
        private void CreatNormalVrIteractionComponent() {
            CreateCommonVrIteractionComponent();
            CreateHandShankVrIteractionComponent();
            InnerHandleHandShankNotBeUsed(-1);
        }

        /// <summary>
        /// Runs after BaseScene has added the Reticle to the camera; in LoadingScene no Reticle was
        /// added and reticle is null. The gaze progress fills over 1.1 s.
        /// </summary>
        private void CreateCommonVrIteractionComponent() {
            // create common  component
            Transform rootTransform = usedCamera.transform;
            Reticle reticle = rootTransform.gameObject.GetComponent<Reticle>();
            CircularProgress circularProgress = rootTransform.gameObject.AddComponent<CircularProgress>();
            // component parameters
            circularProgress.m_Duration = 1.1f;
            circularProgress.m_DefaultDistance = 10f;
            circularProgress.m_UseNormal = true;
            circularProgress.m_Image = guiProgress.GetComponent<Image>();
            circularProgress.m_Camera = rootTransform;
            circularProgress.m_Transform = guiProgress.transform;

            // view VRCameraUI
            normalVRInput = rootTransform.gameObject.AddComponent<VRInput>();
            normalEyeRaycaster = CreateEyeRaycaster(rootTransform, normalVRInput, circularProgress, reticle);

            // for test
            normalCircularProgress = circularProgress;

            sampleRaycaster = CreateSampleEyeRaycaster(rootTransform);
        }

        /// <summary>
        /// Used by both paths; the controller raycaster is given a null CircularProgress. The
        /// raycaster also receives a reference to this scene.
        /// </summary>
        private VREyeRaycaster CreateEyeRaycaster(Transform root, VRInput vrInput, CircularProgress circularProgress, Reticle reticle) {
            // for view
            VREyeRaycaster _eyeRaycaster = root.gameObject.AddComponent<VREyeRaycaster>();
            _eyeRaycaster.m_Camera = root;
            _eyeRaycaster.m_ExclusionLayers = 4;
            _eyeRaycaster.m_Reticle = reticle;
            _eyeRaycaster.m_CircularProgress = circularProgress;
            _eyeRaycaster.m_VrInput = vrInput;
            _eyeRaycaster.m_DelaySeconds = 0.3f;
            _eyeRaycaster.m_DebugRayLength = 5f;
            _eyeRaycaster.m_DebugRayDuration = 1f;
            _eyeRaycaster.m_RayLength = 500;
            _eyeRaycaster.VrInteractionScene = this;
            return _eyeRaycaster;
        }

        private VRSampleRaycaster CreateSampleEyeRaycaster(Transform root) {
            VRSampleRaycaster _sampleRaycaster = root.gameObject.AddComponent<VRSampleRaycaster>();
            _sampleRaycaster.m_Camera = root;
            _sampleRaycaster.m_ExclusionLayers = 4;
            return _sampleRaycaster;
        }

        /// <summary>
        /// GetComponent returns the VRInput already added for gaze, so both paths share one
        /// VRInput; AddComponent runs only if none exists. The Laser paths rely on BaseScene
        /// parenting the pointer clone under the holder.
        /// </summary>
        private void CreateHandShankVrIteractionComponent() {
            // create common gvr controller component
            VRInput _vrInput = usedCamera.gameObject.GetComponent<VRInput>();
            if (_vrInput == null) {
                _vrInput = usedCamera.gameObject.AddComponent<VRInput>();
            }

            Transform rightRoot = usedCameraHolder.transform.Find("GvrControllerPointer(Clone)/Laser");
            Transform rightReticle = usedCameraHolder.transform.Find("GvrControllerPointer(Clone)/Laser/Reticle");

            if (rightRoot == null) {
                throw new MissingComponentException("RightHandLaser not found");
            }
            if (rightReticle == null) {
                throw new MissingComponentException("ReticleTr not found");
            }

            // for right hand shank            
            Reticle reticle = rightRoot.gameObject.AddComponent<Reticle>();
            reticle.ReticleTransform = rightReticle;
            reticle.Camera = rightRoot.transform;
            rightHandShankEyeRaycaster = CreateEyeRaycaster(rightRoot, _vrInput, null, reticle);
            handShankVRInput = _vrInput;
        }

        /// <summary>
        /// Subscribes on the VRInput selected in Awake; because both paths share that component,
        /// the back handlers keep firing after a switch to the controller.
        /// </summary>
        protected override void OnEnable() {
            base.OnEnable();
            HandleController.Instance.OnHandleCanBeUsed += HandleHandleCanBeUsed;
            HandleController.Instance.OnHandleNotBeUsed += HandleHandleNotBeUsed;
            UsedVRInput.OnPhonePhysicsBack += HandlePhonePhysicsBack;
            UsedVRInput.OnHandleBack += HandleHandleBack;
        }

        /// <summary>
        /// Mirrors OnEnable so that re-enabling does not add the handlers twice; the null checks
        /// cover objects already gone during teardown.
        /// </summary>
        protected override void OnDisable() {
            base.OnDisable();
            if (HandleController.Instance != null) {
                HandleController.Instance.OnHandleCanBeUsed -= HandleHandleCanBeUsed;
                HandleController.Instance.OnHandleNotBeUsed -= HandleHandleNotBeUsed;
            }
            if (UsedVRInput != null) {
                UsedVRInput.OnPhonePhysicsBack -= HandlePhonePhysicsBack;
                UsedVRInput.OnHandleBack -= HandleHandleBack;
            }
        }

        /// <summary>
        /// The controller back button returns to the Daydream VR home; subclasses may override
        /// this.
        /// </summary>
        protected virtual void HandleHandleBack() {
            // TIPS back to the VR main UI when scannning QR code to connect the version 1.0.19
            GvrDaydreamApi.LaunchVrHome();
        }

        /// <summary>
        /// The phone's back key quits the application.
        /// </summary>
        protected virtual void HandlePhonePhysicsBack() {
            Application.Quit();
        }

        private void InnerHandleHandShankCanBeUsed(int target) {
            HandleHandleCanBeUsed(target);
        }

        /// <summary>
        /// Hides every gaze UI piece and disables the gaze raycaster. Only a target equal to
        /// HandleHelpItemBehaviour.Right changes usedEyeRaycaster; for any other value the
        /// previously selected raycaster stays.
        /// </summary>
        private void HandleHandleCanBeUsed(int target) {
            PluginUtils.Umeng.Event("unity_handshank_connected");
            this.ringProgressUI.SetActive(false);
            guiReticle.SetActive(false);
            guiProgress.SetActive(false);
            normalEyeRaycaster.enabled = false;

            if (target == (int)HandleHelpItemBehaviour.Right) {
                usedEyeRaycaster = rightHandShankEyeRaycaster;
            }

            if (target == (int)HandleHelpItemBehaviour.Left) {
            }
            // The gaze CircularProgress stays selected in both modes.
            usedVRInput = handShankVRInput;
            usedCircularProgress = normalCircularProgress;
        }

        private void InnerHandleHandShankNotBeUsed(int target) {
            HandleHandleNotBeUsed(target);
        }

        /// <summary>
        /// Restores the gaze path; target is ignored, which lets Awake call it with -1.
        /// </summary>
        private void HandleHandleNotBeUsed(int target) {
            this.ringProgressUI.SetActive(false);
            guiReticle.SetActive(true);
            guiProgress.SetActive(true);
            normalEyeRaycaster.enabled = true;

            usedVRInput = normalVRInput;
            usedEyeRaycaster = normalEyeRaycaster;
            usedCircularProgress = normalCircularProgress;
        }
        #endregion

        /// <summary>
        /// HandleController's Update is driven from here every frame.
        /// </summary>
        protected override void Update() {
            base.Update();
            HandleController.Instance.Update();
        }

        public void OnAnimeEnd() {
        }

        /// <summary>
        /// Each hint switch returns early while HandleController reports the handle in use;
        /// otherwise BaseScene's version runs.
        /// </summary>
        public override void SwitchNormalHintPoint() {
            if (HandleController.Instance.IsUseHandle)
            {
                return;
            }
            base.SwitchNormalHintPoint();
        }

        public override void SwitchNextPageHintPoint()
        {
            if (HandleController.Instance.IsUseHandle)
            {
                return;
            }
            base.SwitchNextPageHintPoint();
        }

        public override void SwitchPrevPageHintPoint()
        {
            if(HandleController.Instance.IsUseHandle)
            {
                return;
            }
            base.SwitchPrevPageHintPoint();
        }

        /// <summary>
        /// A current video with a BestPlayModeRenderType has its RenderType replaced by that value,
        /// and the best type is then cleared. The scene then fades out for 1 s and loads the main
        /// menu when the fade completes.
        /// </summary>
        public void LoadMenuScene() {
            //切换到Main Menu的时候，清空一把记录播放器当前渲染器
            if (VideoSourceManager.Instance.VideoPlayController != null
                && VideoSourceManager.Instance.VideoPlayController.CurrentVideo != null
                && VideoSourceManager.Instance.VideoPlayController.CurrentVideo.BestPlayModeRenderType != null) {
                Debug.Log("Use best play mode (redner type) to replace old render type of video scene");
                VRPlayer.DataModels.BaseVideoMedia video = VideoSourceManager.Instance.VideoPlayController.CurrentVideo;
                video.RenderType = video.BestPlayModeRenderType;
                video.BestPlayModeRenderType = null;
            }

            UsedCameraFade.OnFadeComplete += SceneUtils.LoadMainMenu;
            UsedCameraFade.FadeOut(1.0f);
        }
    }
}
