// Stand-in for Unity's TextMeshPro package: a label holds its text and colour; nothing is drawn.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : Component
    {
        public string text = "";
        public Color32 color = new Color32(255, 255, 255, 255);
    }
}
