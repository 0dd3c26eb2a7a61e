// Stand-in for TextMesh Pro (TMPro), the engine's text components: only the text they show.
namespace TMPro
{
    public class TextMeshPro : UnityEngine.MonoBehaviour
    {
        public string text;
    }

    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text;
    }
}
