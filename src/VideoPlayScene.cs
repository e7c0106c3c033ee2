namespace VRPlayer.Scenes {
    public class VideoPlayScene : VRInteractionScene {
    }
}
