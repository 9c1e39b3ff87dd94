// Stand-in for Unity's UI package (UnityEngine.UI): only the members that the game's scripts call.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
        public Color color;
    }

    public class Image : MonoBehaviour
    {
        /// <summary>
        /// Unity's Image starts white; this field keeps Color's default.
        /// </summary>
        public Color color;
    }

    public class Button : MonoBehaviour
    {
        // The Image the button shows.
        public Image image;
    }
}
