// Stand-in for Unity's UI components (UnityEngine.UI): they keep their state and draw nothing.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }

    public class Button : Behaviour
    {
    }

    public class Text : Behaviour
    {
        public string text;
    }
}
