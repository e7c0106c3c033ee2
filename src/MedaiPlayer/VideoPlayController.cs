using UnityEngine;
using VRPlayer.DataModels;

namespace VRPlayer.MedaiPlayer {
    public class VideoPlayController : MonoBehaviour {
        public GameObject ReticleImage { get; set; }
        public BaseVideoMedia CurrentVideo { get; set; }
    }
}
