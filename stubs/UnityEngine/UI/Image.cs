// Stands in for Unity UI's Image: only its colour, alpha included.
namespace UnityEngine.UI {
    public class Image : MonoBehaviour {
        public Color color = new Color(1, 1, 1, 1);
    }
}
