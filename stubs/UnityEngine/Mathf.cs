// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// Float helpers.
/// </summary>
public static class Mathf
{
    public static float Lerp(float a, float b, float t)
    {
        return a + (b - a) * System.Math.Clamp(t, 0, 1);
    }
}
