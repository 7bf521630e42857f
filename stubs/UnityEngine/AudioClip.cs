// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A sound, known by its name.
/// </summary>
public class AudioClip : Object
{
}
