/*
 * Runs the first scene after the permission check. It shows one of two title objects depending on
 * locale, restores the saved browse style from PlayerPrefs and removes the "NOVICEING" key. It
 * then sends analytics events, and after 1.5 seconds it fades out and loads the main menu. Because
 * it is a LoadingScene, BaseScene adds no gaze reticle to its camera.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Analytics;
using VRStandardAssets.Utils;
using VRPlayer.GUIs;
using VRPlayer.i18n;
using VRPlayer.MedaiPlayer;
using VRPlayer.Utils;

namespace VRPlayer.Scenes {
    public class LoadingScene : VRInteractionScene {

        public GameObject moonplayerTitle;
        public GameObject moonplayerChinaTitle;

        public LoadingScene() {
        }

        protected override void Awake()
        {
            // base.Awake builds the camera rig and the interaction components before the title
            // fields are checked.
            base.Awake();
            if (moonplayerTitle == null)
            {
                throw new MissingComponentException("MoonplayerTitle not attached!");
            }
            if (moonplayerChinaTitle == null)
            {
                throw new MissingComponentException("MoonplayerChinaTitle not attached!");
            }
            // Exactly one title is active: the China title when isCN() is true, the other one
            // otherwise.
            moonplayerChinaTitle.SetActive(LocaleLuaguageUtils.isCN());
            moonplayerTitle.SetActive(!LocaleLuaguageUtils.isCN());
        }

        protected override void Start() {
            base.Start();
            // The stored string is parsed into VideoBrowseStyle with FlatStyle passed as the
            // fallback. Without the key, the manager keeps whatever style it already has.
            if (PlayerPrefs.HasKey("BROWSE_STYLE_PREF_KEY")) {
                VideoBrowseStyle savedBrowseStyle = EnumUtils.TryParseEnum<VideoBrowseStyle>(PlayerPrefs.GetString("BROWSE_STYLE_PREF_KEY"), VideoBrowseStyle.FlatStyle);
                VideoSourceManager.Instance.VideoBrowseStyle = savedBrowseStyle;
            }
            PlayerPrefs.DeleteKey("NOVICEING");
            // The browse style is restored before DataAnalytics runs, so the "browse_style" event
            // reports the loaded value.
            StartCoroutine(EnterMainMenu());
            DataAnalytics();

        }

        /// <summary>
        /// Waits 1.5 s of scaled time, then subscribes LoadMainMenu to the fade's completion and
        /// starts a 1-second fade out. The scene change therefore happens only after the screen has
        /// gone dark.
        /// </summary>
        private IEnumerator EnterMainMenu() {
            yield return new WaitForSeconds(1.5f);
            this.UsedCameraFade.OnFadeComplete += SceneUtils.LoadMainMenu;
            this.UsedCameraFade.FadeOut(1.0f);
        }

        /// <summary>
        /// Sends two Umeng events and two Unity Analytics custom events. The language event uses
        /// the system language enum name under the key "Daydream".
        /// </summary>
        private void DataAnalytics() {
            Dictionary<string, string> language = new Dictionary<string, string>();
            language.Add("Daydream", Application.systemLanguage.ToString());
            PluginUtils.Umeng.Event("unity_multi_language", language);
            string unityTrackername = "browse_style";
            Dictionary<string, object> unityTrackeParameters = new Dictionary<string, object>() {
                            {"style", VideoSourceManager.Instance.VideoBrowseStyle.ToString()},
                        };
            Analytics.CustomEvent(unityTrackername, unityTrackeParameters);
            string unityTrackerLoginName = "user_login";
            unityTrackeParameters = new Dictionary<string, object>() {
                            {"store", "daydream"},
                            {"sdk", ClientDeviceUtils.GetVRSDKType()},
                            {"device",ClientDeviceUtils.GetDeviceType()}
                        };
            Analytics.CustomEvent(unityTrackerLoginName, unityTrackeParameters);
            PluginUtils.Umeng.Event("unity_launch_vr");

        }
    }
}
