// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A style's look in one state.
/// </summary>
public class GUIStyleState
{
    public Color textColor;
}
