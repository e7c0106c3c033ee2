/*
 * Scene script whose only behaviour is what VRInteractionScene provides: the camera rig, gaze and
 * controller input, and back handling.
 */
using UnityEngine;
using VRPlayer.GUIs;

namespace VRPlayer.Scenes
{
    public class NoviceHelpScene : VRInteractionScene
    {

        public NoviceHelpScene() {
        }
    }
}
