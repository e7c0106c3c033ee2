/*
 * Looks up interface text by key in an English or Chinese table, chosen on each call from the
 * system language through isCN. Both tables hold the same seven keys.
 */
using System.Collections.Generic;
using VRPlayer.Utils;

namespace VRPlayer.i18n {
    /// <summary>
    /// 界面文字的中英文翻译
    /// </summary>
    public class Translation {
        /// <summary>
        /// Keys for the permission screen; a key present here but missing from chinese throws
        /// KeyNotFoundException on Chinese systems, and the reverse on others.
        /// </summary>
        private static readonly Dictionary<string, string> english = new Dictionary<string, string>() {
            {"PERMISSION_REQUEST", "To play the videos on your phone, MoonPlayer needs two permissions."},
            {"PERMISSION_NEXT", "Next"},
            {"PERMISSION_READ_EXTERNAL_STORAGE", "Allow MoonPlayer to read your storage, to find your videos."},
            {"PERMISSION_READ_PHONE_STATE", "Allow MoonPlayer to read the phone state."},
            {"PERMISSION_INIT_ERROR", "Permissions cannot be requested on this device."},
            {"PERMISSION_READ_EXTERNAL_STORAGE_DENIED", "Storage permission denied: MoonPlayer cannot find your videos."},
            {"PERMISSION_READ_PHONE_STATE_DENIED", "Phone state permission denied: MoonPlayer cannot go on."}
        };

        private static readonly Dictionary<string, string> chinese = new Dictionary<string, string>() {
            {"PERMISSION_REQUEST", "为了播放手机里的视频，月亮播放器需要两项权限。"},
            {"PERMISSION_NEXT", "下一步"},
            {"PERMISSION_READ_EXTERNAL_STORAGE", "请允许月亮播放器读取存储，以找到您的视频。"},
            {"PERMISSION_READ_PHONE_STATE", "请允许月亮播放器读取手机状态。"},
            {"PERMISSION_INIT_ERROR", "此设备无法请求权限。"},
            {"PERMISSION_READ_EXTERNAL_STORAGE_DENIED", "存储权限被拒绝，月亮播放器无法找到您的视频。"},
            {"PERMISSION_READ_PHONE_STATE_DENIED", "手机状态权限被拒绝，月亮播放器无法继续。"}
        };

        /// <summary>
        /// The indexer throws KeyNotFoundException for an unknown key rather than giving a
        /// fallback; for example PERMISSION_NEXT gives "下一步" on ChineseSimplified and "Next" on
        /// English.
        /// </summary>
        public static string GetLanguage(string key) {
            return (LocaleLuaguageUtils.isCN() ? chinese : english)[key];
        }
    }
}
