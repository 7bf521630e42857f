// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// Base of the scripts; the host calls their Start, Update, LateUpdate, OnGUI and mouse messages.
/// </summary>
public class MonoBehaviour : Component
{
}
