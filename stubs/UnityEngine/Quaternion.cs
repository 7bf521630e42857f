// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A rotation as a unit quaternion.
/// </summary>
public struct Quaternion
{
    public static readonly Quaternion identity = new Quaternion { w = 1 };

    public float x;

    public float y;

    public float z;

    public float w;
}
