// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A set of GUI styles.
/// </summary>
public class GUISkin : Object
{
    public GUIStyle[] customStyles;
}
