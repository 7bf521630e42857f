// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// Where its object stands in the world.
/// </summary>
public class Transform : Component
{
    public Vector3 position;
}
