/*
 * Receives the Android side's reply by method name, storing the pushed video link in
 * VideoSourceManager.Instance.OutsideChain.
 */
using UnityEngine;
using VRPlayer.MedaiPlayer;

namespace VRPlayer.Utils {
    /// <summary>
    /// 接受平台传过来的消息
    /// </summary>
    public class PlatformMsgReceiver : MonoBehaviour {
        // 外部推送到手机的视频链接（外链）
        private void OnOutsideChain(string outsideChain) {
            VideoSourceManager.Instance.OutsideChain = outsideChain;
        }
    }
}
