// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A 2D point or direction; converts to and from Vector3 (z dropped or 0).
/// </summary>
public struct Vector2
{
    public float x;

    public float y;

    public Vector2(float x, float y)
    {
        this.x = x;

        this.y = y;
    }

    public static implicit operator Vector2(Vector3 v)
    {
        return new Vector2(v.x, v.y);
    }

    public static implicit operator Vector3(Vector2 v)
    {
        return new Vector3(v.x, v.y, 0);
    }
}
