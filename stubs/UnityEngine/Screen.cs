// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// The screen's size in pixels; the host sets it.
/// </summary>
public static class Screen
{
    public static int width;

    public static int height;
}
