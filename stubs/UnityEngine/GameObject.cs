// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
using System;
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// An object of the scene with its components; Find looks among the active ones.
/// </summary>
public class GameObject : Object
{
    /// <summary>
    /// Every object of the loaded scene, in the order made; the host empties it when a scene goes.
    /// </summary>
    public static readonly List<GameObject> all = new List<GameObject>();

    public readonly List<Component> components = new List<Component>();

    public readonly Transform transform;

    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;

        this.transform = (Transform)this.AddComponent(typeof(Transform));

        GameObject.all.Add(this);
    }

    public static GameObject Find(string name)
    {
        return GameObject.all.Find(o => o.activeSelf && o.name == name);
    }

    public Component GetComponent(Type type)
    {
        return this.components.Find(type.IsInstanceOfType);
    }

    public Component AddComponent(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);

        component.gameObject = this;

        this.components.Add(component);

        return component;
    }

    public void SetActive(bool value)
    {
        this.activeSelf = value;
    }
}
