// Stand-in for the Unity engine's UI components.
namespace UnityEngine.UI;

public class Graphic : Behaviour
{
    public Color color;
}

public class Text : Graphic
{
    public string text;
}

public class Image : Graphic
{
}

public class Button : Behaviour
{
}
