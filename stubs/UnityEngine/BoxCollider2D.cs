// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A box of a size centred on its object, met by Physics2D.Raycast and by the mouse.
/// </summary>
public class BoxCollider2D : Component
{
    public Vector2 size;
}
