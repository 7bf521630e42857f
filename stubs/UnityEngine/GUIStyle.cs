// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// How a label or button's text looks, normally and under the mouse.
/// </summary>
public class GUIStyle
{
    public int fontSize;

    public GUIStyleState normal = new GUIStyleState();

    public GUIStyleState hover = new GUIStyleState();
}
