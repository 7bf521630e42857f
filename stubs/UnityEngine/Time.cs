// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// The length of the current frame in seconds; the host sets it.
/// </summary>
public static class Time
{
    public static float deltaTime;
}
