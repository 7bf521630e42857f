// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// One finger on the screen: where it is and what it did this frame.
/// </summary>
public struct Touch
{
    public Vector2 position;

    public TouchPhase phase;
}
