// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// An RGBA colour, 0 to 1 each; the same as a Vector4 both ways.
/// </summary>
public struct Color
{
    public static readonly Color red = new Color(1, 0, 0, 1);

    public static readonly Color green = new Color(0, 1, 0, 1);

    public static readonly Color white = new Color(1, 1, 1, 1);

    public static readonly Color black = new Color(0, 0, 0, 1);

    public static readonly Color gray = new Color(0.5f, 0.5f, 0.5f, 1);

    public float r;

    public float g;

    public float b;

    public float a;

    public Color(float r, float g, float b, float a)
    {
        this.r = r;

        this.g = g;

        this.b = b;

        this.a = a;
    }

    public static implicit operator Vector4(Color c)
    {
        return new Vector4(c.r, c.g, c.b, c.a);
    }

    public static implicit operator Color(Vector4 v)
    {
        return new Color(v.x, v.y, v.z, v.w);
    }
}
