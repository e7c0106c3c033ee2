/*
 * Shared state in one Instance: PlatformMsgReceiver stores the pushed link in OutsideChain, beside
 * the browse style, play controller and AirPlay service.
 */
namespace VRPlayer.MedaiPlayer {
    public class VideoSourceManager {
        public static readonly VideoSourceManager Instance = new VideoSourceManager();

        public VideoBrowseStyle VideoBrowseStyle { get; set; }
        public VideoPlayController VideoPlayController { get; set; }
        public AirPlayDataService AirPlayDataService { get; } = new AirPlayDataService();
        public string OutsideChain { get; set; }
    }
}
