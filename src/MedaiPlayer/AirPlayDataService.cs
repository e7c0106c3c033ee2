/*
 * Asks the Android side for a pushed video link, naming the PlatformMsgReceiver object and its
 * OnOutsideChain method as where the reply goes; with no receiver loaded, nothing is requested.
 */
using UnityEngine;
using VRPlayer.Utils;

namespace VRPlayer.MedaiPlayer {
    public class AirPlayDataService {
        /// <summary>
        /// 向安卓端索取外部推送来的视频链接，回复由 PlatformMsgReceiver 接收
        /// </summary>
        public void RequestOutsideChainWrapper() {
            PlatformMsgReceiver receiver = Object.FindObjectOfType<PlatformMsgReceiver>();
            if (receiver != null) {
                AndroidPlatform.RequestOutsideChain(receiver.gameObject.name, "OnOutsideChain");
            }
        }
    }
}
