using UnityEngine;
using UnityEngine.UI;

namespace VRPlayer.MedaiPlayer {
    public class VideoContainer : MonoBehaviour {
        public Text repositionHintPanel;
        public GvrViewer gvrViewer;
    }
}
