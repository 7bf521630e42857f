// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// What a 2D ray met; transform is null when it met nothing.
/// </summary>
public struct RaycastHit2D
{
    public Transform transform;
}
