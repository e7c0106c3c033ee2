// Stands in for the Google VR SDK's GvrViewer: a component on GvrViewerMain.
using UnityEngine;

public class GvrViewer : MonoBehaviour {
}
