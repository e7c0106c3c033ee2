// Stands in for Unity UI's Text: the host is told of each text set, as the screen would draw it.
using System;

namespace UnityEngine.UI {
    public class Text : MonoBehaviour {
        public static Action<Text> OnTextSet;

        private string m_Text;

        public string text {
            get { return m_Text; }
            set { m_Text = value; OnTextSet?.Invoke(this); }
        }
    }
}
