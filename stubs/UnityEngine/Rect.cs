// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A rectangle from its top left corner, as the GUI lays it out.
/// </summary>
public struct Rect
{
    public float x;

    public float y;

    public float width;

    public float height;

    public Rect(float x, float y, float width, float height)
    {
        this.x = x;

        this.y = y;

        this.width = width;

        this.height = height;
    }
}
