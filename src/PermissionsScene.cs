/*
 * Walks the user through the Android runtime permissions in permissionNames, one at a time, before
 * loading the loading scene. permissionIndex is the shared cursor. CheckPermission advances it
 * past granted permissions and shows a hint for the first missing one. RequestPermissions asks for
 * the permission at the cursor, and on a grant it advances the cursor and calls CheckPermission
 * again. When the cursor passes the end, or the "PERMISSION_CHECK" key already exists, the key is
 * stored and the loading scene loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using VRPlayer.i18n;
using VRPlayer.Utils;

namespace VRPlayer.Scenes {
    public class PermissionsScene : VRInteractionScene {

        public Text permissionNext;
        public Text permissionHint;
        public GameObject permissionButton;

        /// <summary>
        /// The order matters: index 0 and index 1 pick the matching hint and denial texts in
        /// CheckPermission and RequestPermissions.
        /// </summary>
        private static string[] permissionNames = {
          "android.permission.READ_EXTERNAL_STORAGE",
          "android.permission.READ_PHONE_STATE"
        };

        /// <summary>
        /// Static, so it outlives a scene instance; it is cleared before each callback copies its
        /// results in.
        /// </summary>
        private static List<GvrPermissionsRequester.PermissionStatus> permissionList =
            new List<GvrPermissionsRequester.PermissionStatus>();

        /// <summary>
        /// Cursor into permissionNames; reaching permissionNames.Length means every permission has
        /// been granted.
        /// </summary>
        private int permissionIndex = 0;

        public PermissionsScene() {
        }

        protected override void Awake()
        {
            base.Awake();
            if (permissionNext == null)
            {
                throw new MissingComponentException("Permission Next not attched");
            }
            if (permissionHint == null)
            {
                throw new MissingComponentException("Permission Hint not attched");
            }
            if (permissionButton == null)
            {
                throw new MissingComponentException("Permission Button not attched!");
            }
        }

        private void Start() {
            // if the app has permission, skip this scene
            if (PlayerPrefs.HasKey("PERMISSION_CHECK"))
            {
                EnterLoadingScene();
            }
            else
            {
                // The hint and button are shown before CheckPermission so its texts land on
                // visible UI; if every permission is already granted, CheckPermission leaves the
                // scene at once.
                permissionHint.gameObject.SetActive(true);
                permissionButton.SetActive(true);
                permissionHint.text = Translation.GetLanguage("PERMISSION_REQUEST");
                permissionNext.text = Translation.GetLanguage("PERMISSION_NEXT");
                CheckPermission();
            }            
        }

        /// <summary>
        /// The key is written only once, so on the next launch Start comes straight here.
        /// </summary>
        private void EnterLoadingScene() {
            if (!PlayerPrefs.HasKey("PERMISSION_CHECK"))
            {
                PlayerPrefs.SetString("PERMISSION_CHECK", "PERMISSION_CHECK");
            }
            SceneUtils.LoadLoading();
        }

        /// <summary>
        /// Recursive. Each granted permission increments permissionIndex and calls this method
        /// again; with both granted the index goes 0, 1, 2, and the third call loads the loading
        /// scene. The first ungranted permission leaves the index in place and sets its hint text.
        /// A null requester shows the init error without changing the index.
        /// </summary>
        public void CheckPermission() {
            GvrPermissionsRequester permissionRequster = GvrPermissionsRequester.Instance;
            if (permissionIndex >= permissionNames.Length)
            {
                EnterLoadingScene();
                return;
            }
            if (permissionRequster != null)
            {
                bool isGranted = permissionRequster.IsPermissionGranted(permissionNames[permissionIndex]);
                if (isGranted)
                {
                    if (permissionIndex < permissionNames.Length)
                    {
                        permissionIndex++;
                        CheckPermission();
                        return;
                    }
                    SceneUtils.NoviceHelpScene();
                }
                else
                {
                    if (permissionIndex == 0)
                    {
                        permissionHint.text = Translation.GetLanguage("PERMISSION_READ_EXTERNAL_STORAGE");
                    }
                    else if (permissionIndex == 1)
                    {
                        permissionHint.text = Translation.GetLanguage("PERMISSION_READ_PHONE_STATE");
                    }
                }
            }
            else
            {
                permissionHint.text = Translation.GetLanguage("PERMISSION_INIT_ERROR");
            }
        }

        /// <summary>
        /// Returns without doing anything when the requester is missing, when all permissions are
        /// done, or when the current one is already granted. Otherwise it asks only for the
        /// permission at the cursor, and the callback runs later with the results.
        /// </summary>
        public void RequestPermissions() {
            GvrPermissionsRequester permissionRequster = GvrPermissionsRequester.Instance;

            if (permissionRequster == null)
            {
                return;
            }
            if (permissionIndex >= permissionNames.Length)
            {
                return;
            }
            if (!permissionRequster.IsPermissionGranted(permissionNames[permissionIndex]))
            {
                permissionRequster.RequestPermissions(new[] { permissionNames[permissionIndex] }, permissionResults => {

                    // A denial sets the denied text for the current index and keeps the index, so
                    // pressing the button again asks once more. A grant moves on through
                    // CheckPermission, which may load the loading scene.
                    permissionList.Clear();
                    permissionList.AddRange(permissionResults);
                    foreach (var item in permissionList)
                    {
                        //Daydream 门户会弹出一个对话框，要求用户明确授予您的应用对 READ_EXTERNAL_STORAGE 权限的访问权限。将 onPermissionResults() 用作回叫函数非常重要，它会检查回叫函数是否已成功获得该权限，并相应地执行一些操作。
                        if (!item.Granted) {
                            //处理权限请求失败的情况。在服务器集成的过程中，应根据需要显示相应的提示文字
                            if (permissionIndex == 0)
                            {
                                permissionHint.text = Translation.GetLanguage("PERMISSION_READ_EXTERNAL_STORAGE_DENIED");
                            }
                            else if (permissionIndex == 1)
                            {
                                permissionHint.text = Translation.GetLanguage("PERMISSION_READ_PHONE_STATE_DENIED");
                            }
                        } else {
                            permissionIndex++;
                            CheckPermission();
                        }
                    }
                });
            }

        }

    }
}
