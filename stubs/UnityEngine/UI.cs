// Stands in for the Unity engine: the UI's image and text.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public RectTransform rectTransform
        {
            get { return (RectTransform)transform; }
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
