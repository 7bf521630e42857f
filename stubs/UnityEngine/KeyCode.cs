// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// Keys, as far as the scripts ask for them.
/// </summary>
public enum KeyCode
{
    None = 0,
    Escape = 27,
}
