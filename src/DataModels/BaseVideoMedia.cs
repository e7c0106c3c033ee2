/*
 * Holds a video's render type and best play-mode render type, each possibly null.
 */
namespace VRPlayer.DataModels {
    public class BaseVideoMedia {
        public int? RenderType { get; set; }
        public int? BestPlayModeRenderType { get; set; }
    }
}
