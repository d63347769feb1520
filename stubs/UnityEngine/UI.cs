// Stand-in for the Unity engine's UI components (UnityEngine.UI): nothing is drawn; the host
// shows the text and whether an image is enabled.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
    }
}
