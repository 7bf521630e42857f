// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// What a finger did this frame.
/// </summary>
public enum TouchPhase
{
    Began,
    Moved,
    Ended,
}
