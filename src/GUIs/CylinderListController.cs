using UnityEngine;

namespace VRPlayer.GUIs {
    /// <summary>
    /// 柱面浏览方式的视频列表
    /// </summary>
    public class CylinderListController : MonoBehaviour {
    }
}
