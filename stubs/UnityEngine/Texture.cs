// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// An image; only its size is kept, as there is no renderer.
/// </summary>
public class Texture : Object
{
    public int width;

    public int height;
}
