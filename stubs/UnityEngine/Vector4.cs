// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// Four components, as a colour is held by level_gui; eased with Lerp and compared with ==.
/// </summary>
public struct Vector4
{
    public float x;

    public float y;

    public float z;

    public float w;

    public Vector4(float x, float y, float z, float w)
    {
        this.x = x;

        this.y = y;

        this.z = z;

        this.w = w;
    }

    public static Vector4 Lerp(Vector4 a, Vector4 b, float t)
    {
        return new Vector4(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t), Mathf.Lerp(a.w, b.w, t));
    }

    public static bool operator ==(Vector4 a, Vector4 b)
    {
        return a.x == b.x && a.y == b.y && a.z == b.z && a.w == b.w;
    }

    public static bool operator !=(Vector4 a, Vector4 b)
    {
        return !(a == b);
    }

    public override bool Equals(object other)
    {
        return other is Vector4 v && this == v;
    }

    public override int GetHashCode()
    {
        return System.HashCode.Combine(this.x, this.y, this.z, this.w);
    }
}
