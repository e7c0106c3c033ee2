/*
 * Empty component; SceneBuilder adds it to the MainMenu scene's hidden Dialog object.
 */
using UnityEngine;

namespace VRPlayer.GUIs {
    public class Dialog : MonoBehaviour {
    }
}
