// Stand-in for the Unity engine's UI module (UnityEngine.UI): one empty type, so that a file's
// `using UnityEngine.UI;` compiles.
namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
    }
}
