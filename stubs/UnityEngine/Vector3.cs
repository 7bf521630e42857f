// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A 3D point or direction.
/// </summary>
public struct Vector3
{
    public static readonly Vector3 zero = new Vector3(0, 0, 0);

    public float x;

    public float y;

    public float z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;

        this.y = y;

        this.z = z;
    }
}
