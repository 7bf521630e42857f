// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// A part of a GameObject; its name, transform and audio are its object's.
/// </summary>
public class Component : Object
{
    public GameObject gameObject;

    public override string name
    {
        get { return this.gameObject.name; }
        set { this.gameObject.name = value; }
    }

    public Transform transform
    {
        get { return this.gameObject.transform; }
    }

    public AudioSource audio
    {
        get { return (AudioSource)this.gameObject.GetComponent(typeof(AudioSource)); }
    }
}
