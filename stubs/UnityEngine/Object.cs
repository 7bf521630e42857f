// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// Base of every engine object: it has a name.
/// </summary>
public class Object
{
    public virtual string name { get; set; }
}
