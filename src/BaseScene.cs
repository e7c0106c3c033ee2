/*
 * Builds the shared VR camera rig for every scene during Awake. It forces landscape orientation,
 * then creates the Daydream player, camera UI, GVR viewer, controller, event system and pointer
 * from Resources prefabs. CreateDaydreamComponent hands the new holder and camera UI to
 * CreateCommonComponent. That method fills the protected fields, such as the camera, fade, reticle
 * and progress objects, which subclasses read once base.Awake returns. The concrete scene type
 * decides the extras: LoadingScene gets no gaze Reticle, and VideoPlayScene also wires the
 * reticle, hint panel and GvrViewer into the object tagged "VideoController". OnEnable makes sure
 * the GvrDaydreamApi exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using VRStandardAssets.Utils;
using VRPlayer.i18n;
using VRPlayer.Scenes;
using VRPlayer.GUIs;
using VRPlayer.Utils;
using VRPlayer.MedaiPlayer;

namespace VRPlayer.Scenes {
    /// <summary>
    /// 场景基类
    /// </summary>
    public abstract class BaseScene : MonoBehaviour {
        //Daydream相机系统
        protected GameObject usedCameraHolder;
        /// <summary>
        /// Set to the holder's "Main Camera" child in CreateCommonComponent; Awake throws if it is
        /// still null afterwards.
        /// </summary>
        protected GameObject usedCamera;
        protected GameObject usedCameraUI;
        protected VRCameraFade usedCameraFade;
        private bool isInitLeftEye = false;
        private bool isInitRightEye = false;
        //Daydream Controller 
        protected GameObject gvrControllerPointer;  // 手柄射线
        /// <summary>
        /// Kept so that, in the video scene, its GvrViewer component can be handed to the
        /// VideoContainer.
        /// </summary>
        protected GameObject gvrViewerMain;
        // Daydream Prefabs
        private const string PREFABS_DAY_DREAM_PLAYER = "Prefabs/Daydream Player";

        /// <summary>
        /// These paths are relative to a Resources folder and loaded with Resources.Load; a wrong
        /// path makes Load return null and the following Instantiate fail.
        /// </summary>
        private const string PREFABS_GVR_CONTROLLER_POINTER = "GoogleVR/Prefabs/UI/GvrControllerPointer";

        private const string PREFABS_GVR_VIEWERMAIN = "GoogleVR/Prefabs/GvrViewerMain";

        private const string PREFABS_GVR_CONTROLLER_MAIN = "GoogleVR/Prefabs/Controller/GvrControllerMain";

        private const string PREFABS_GVR_EVENT_SYSTEM = "GoogleVR/Prefabs/UI/GvrEventSystem";

        private const string PREFABS_RECENTER_UI_CONTROLLER = "Prefabs/Recenter UI Controller";

        private const string PREFABS_RING_PROGRESS = "Prefabs/Ring Progress";

        /// <summary>
        /// Searched with GameObject.FindWithTag only when this is a VideoPlayScene; that object
        /// must carry both VideoContainer and VideoPlayController.
        /// </summary>
        private const string TAG_VIDEO_CONTROLLER = "VideoController";

        private const string PREFABS_VRCAMERAUI = "Prefabs/VRCameraUI";

        private const string PREFABS_STEREO_CAMERA = "Prefabs/StereoCamera";
        //Daydream Common UI 
        protected GameObject ringProgressUI;    // 圆环进度条
        /// <summary>
        /// Found by exact child name under ringProgressUI; a missing child makes Find return null
        /// and the .gameObject access throw.
        /// </summary>
        protected GameObject ringReticel;
        protected GameObject ringProgress;
        protected GameObject guiReticle;        // 注视点
        protected GameObject guiProgress;       // 注视进度
        protected GameObject hintPanel;         // 手机有操控后的提示UI

        private const string PREFABS_DEBUG_CANVAS = "Prefabs/Debug Canvas";

        // UI
        protected List<GameObject> ringPrevPageArrow = new List<GameObject>();   // 创建圆环的过渡动画UI
        /// <summary>
        /// Filled with every descendant of the ring UI whose name matches exactly; the lists are
        /// created here so Add works during Awake.
        /// </summary>
        protected List<GameObject> ringNextPageArrow = new List<GameObject>();   // 创建圆环的过渡动画UI

        protected BaseScene() {
        }

        /// <summary>
        /// Does nothing here; VRInteractionScene overrides it, calls this base, and forwards the
        /// pause state to HandleController.
        /// </summary>
        protected virtual void OnApplicationPause(bool bPause) {
            if (!bPause) {
            }
            else {
            }
        }

        /// <summary>
        /// Subclasses call base.Awake first, so the rig and the gui objects exist before they add
        /// their own components to the camera.
        /// </summary>
        protected virtual void Awake() {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
            CreateDebugCanvas();
            CreateDaydreamComponent();
            // These checks run only after the rig is built; a missing "Main Camera" child already
            // throws inside CreateCommonComponent before reaching them.
            if (usedCameraFade == null) {
                throw new MissingComponentException("Daydream CameraFade not attached!");
            }
            if (usedCamera == null) {
                throw new MissingComponentException("Daydream Camera not attached!");
            }
            if (usedCameraHolder == null) {
                throw new MissingComponentException("Daydream CameraHolder not attached!");
            }
        }

        protected virtual void Start() { 
        }

        /// <summary>
        /// Each scene's Awake instantiates a fresh set of these prefabs. Only the holder, camera
        /// UI, viewer and pointer are kept in fields; the controller main and event system are left
        /// in the scene untracked.
        /// </summary>
        private void CreateDaydreamComponent() {
            // create camera
            GameObject camerHolderPrefab = Resources.Load(PREFABS_DAY_DREAM_PLAYER, typeof(GameObject)) as GameObject;
            GameObject cameraHolder = GameObject.Instantiate(camerHolderPrefab);
            GameObject cameraUIPrefab = Resources.Load(PREFABS_VRCAMERAUI, typeof(GameObject)) as GameObject;
            GameObject cameraUI = GameObject.Instantiate(cameraUIPrefab);
            // create gvr viewer main 
            GameObject ViewerMainPrefabs = Resources.Load(PREFABS_GVR_VIEWERMAIN, typeof(GameObject)) as GameObject;
            gvrViewerMain = GameObject.Instantiate(ViewerMainPrefabs);
            // create gvr controller main
            GameObject ControllerMainPrefab = Resources.Load(PREFABS_GVR_CONTROLLER_MAIN, typeof(GameObject)) as GameObject;
            GameObject controllerMain = GameObject.Instantiate(ControllerMainPrefab);
            // create gvr Event System
            GameObject EventSystemPrefab = Resources.Load(PREFABS_GVR_EVENT_SYSTEM, typeof(GameObject)) as GameObject;
            GameObject eventSystem = GameObject.Instantiate(EventSystemPrefab);
            // create gvr controller pointer
            GameObject ControllerPointerPrefab = Resources.Load(PREFABS_GVR_CONTROLLER_POINTER, typeof(GameObject)) as GameObject;
            // The pointer is then parented to the camera holder. VRInteractionScene later finds
            // its laser by the path "GvrControllerPointer(Clone)/Laser", which depends on this
            // parenting and on Unity's "(Clone)" suffix.
            gvrControllerPointer = GameObject.Instantiate(ControllerPointerPrefab);
            //GvrController 的射线位置调整
            gvrControllerPointer.transform.SetParent(cameraHolder.transform);
            // Setting the world position after parenting puts the pointer at world (0, 0, 0.1); as
            // a child, it moves with the holder when CreateCommonComponent positions it.
            gvrControllerPointer.transform.position = new Vector3(0, 0, 0.1f);
            // create common component
            CreateCommonComponent(cameraHolder, cameraUI);
        }

        /// <summary>
        /// Every named child here is part of the prefab contract. Find returns null for a missing
        /// name, and the .gameObject access then throws a NullReferenceException.
        /// </summary>
        private void CreateCommonComponent(GameObject cameraHolder, GameObject cameraUI) {
            usedCameraHolder = cameraHolder;
            usedCameraUI = cameraUI;

            GameObject ringProgressPrefab = Resources.Load(PREFABS_RING_PROGRESS, typeof(GameObject)) as GameObject;
            ringProgressUI = GameObject.Instantiate(ringProgressPrefab);
            // Created hidden; VRInteractionScene's handle handlers also keep it hidden in both
            // input modes.
            ringProgressUI.SetActive(false);

            // Names are compared exactly, so several arrows with the same name all end up in the
            // lists.
            Transform[] ringTransform = ringProgressUI.GetComponentsInChildren<Transform>();
            foreach (Transform item in ringTransform) {
                if (item.name == "Next Page Arrow") {
                    ringNextPageArrow.Add(item.gameObject);
                }
                else if (item.name == "Prev Page Arrow") {
                    ringPrevPageArrow.Add(item.gameObject);
                }
            }
            ringReticel = ringProgressUI.transform.Find("Reticel").gameObject;
            ringProgress = ringProgressUI.transform.Find("Progress").gameObject;
            // view gui UI
            guiReticle = usedCameraUI.transform.Find("GUIReticle").gameObject;
            guiProgress = usedCameraUI.transform.Find("GUIProgress").gameObject;
            hintPanel = usedCameraUI.transform.Find("HintPanel").gameObject;
            // set parent
            Transform cameraTransform = usedCameraHolder.transform.Find("Main Camera");
            if (cameraTransform == null) {
                throw new MissingComponentException("Main Camera not found!");
            }
            // SetParent keeps world positions by default, so the camera UI is then placed
            // explicitly at world Z 0.32 in front of the origin.
            ringProgressUI.transform.SetParent(cameraTransform);
            usedCameraUI.transform.SetParent(cameraTransform);
            usedCameraUI.transform.position = new Vector3(0, 0, getVRCameraUIDistance());
            // getCameraDistance returns 0, so the holder ends up at the world origin.
            usedCameraHolder.transform.position = new Vector3(0, 0, getCameraDistance());
            // A 1-second fade that fades in both on start and on scene load, drawn with the camera
            // UI's "FadePanel" image. LoadingScene and LoadMenuScene chain scene loads onto its
            // OnFadeComplete.
            usedCameraFade = cameraTransform.gameObject.AddComponent<VRCameraFade>();
            usedCameraFade.m_FadeDuration = 1f;
            usedCameraFade.m_FadeInOnSceneLoad = true;
            usedCameraFade.m_FadeInOnStart = true;
            usedCameraFade.m_FadeImage = usedCameraUI.transform.FindChild("FadePanel").gameObject.GetComponent<Image>();

            usedCamera = cameraTransform.gameObject;

            // loading scene don't need reticle
            if (this is LoadingScene) {
                return; 
            }
            // not loading scene need reticle
            Reticle _reticel = cameraTransform.gameObject.AddComponent<Reticle>();
            _reticel.Image = guiReticle.gameObject.GetComponent<Image>();
            _reticel.ReticleTransform = guiReticle.transform;
            _reticel.Camera = cameraTransform;
            _reticel.DefaultDistance = 10f;
            //只有视频播放的时候更改，其他的允许其播放原动画
            if (this is VideoPlayScene) {
                GameObject videoControllerGameObject = GameObject.FindWithTag(TAG_VIDEO_CONTROLLER);
                VideoContainer videoContainer = videoControllerGameObject.GetComponent<VideoContainer>();
                VideoPlayController videoPlayController = videoControllerGameObject.GetComponent<VideoPlayController>();
                videoPlayController.ReticleImage = guiReticle;
                if (hintPanel != null)
                {
                    videoContainer.repositionHintPanel = hintPanel.GetComponent<Text>();
                }
                videoContainer.gvrViewer = this.gvrViewerMain.GetComponent<GvrViewer>();
            }
        }

        /// <summary>
        /// The IsCreated check keeps later enables, and later scenes, from creating the API a
        /// second time.
        /// </summary>
        protected virtual void OnEnable() {
            //为了让头显配对工作，第一次播放广告时需要调用 Create 方法来初始化 API。
            if (!GvrDaydreamApi.IsCreated) {
                GvrDaydreamApi.Create();
            }
        }

        protected virtual void OnDisable() {
        }

        protected virtual void Update() {
        }

        private void CreateDebugCanvas() {
        }

        /// <summary>
        /// Fixed world Z used to place the camera UI in front of the camera.
        /// </summary>
        private float getVRCameraUIDistance() {
            return 0.32f;
        }

        private float getCameraDistance() {
            return 0f;
        }

        private float getDebugCanvasDistance() {
            float returnValue = 8f; // Main menu scene 8f
            if (this is VideoPlayScene) {
                returnValue = 6f;   // Video Play Scene 6F
            }
            return returnValue;
        }

        /// <summary>
        /// These hint switches do nothing here; VRInteractionScene overrides them to return early
        /// while the controller is in use.
        /// </summary>
        public virtual void SwitchNormalHintPoint() {            
        }

        public virtual void SwitchNextPageHintPoint() {
        }

        public virtual void SwitchPrevPageHintPoint() {
        }

        /// <summary>
        /// Read-only access to the rig built in Awake; these are null before base.Awake has run.
        /// </summary>
        public GameObject UsedCamera {
            get { return usedCamera; }
        }

        public GameObject UsedCameraHolder {
            get { return usedCameraHolder; }
        }

        public VRCameraFade UsedCameraFade {
            get { return usedCameraFade; }
        }
    }
}
