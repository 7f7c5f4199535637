// Stand-in for the Unity engine's UI: no renderer here, so these keep their values for a host to read.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }

    public class Button : Behaviour { }
}
