// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
namespace UnityEngine;

/// <summary>
/// This frame's touches, mouse and key; the host sets them. Screen pixels from the bottom left.
/// </summary>
public static class Input
{
    public static Touch[] touches = new Touch[0];

    public static Vector3 mousePosition;

    /// <summary>
    /// The mouse button went down this frame.
    /// </summary>
    public static bool mouseDown;

    public static KeyCode keyDown;

    public static int touchCount
    {
        get { return Input.touches.Length; }
    }

    public static Touch GetTouch(int index)
    {
        return Input.touches[index];
    }

    public static bool GetKeyDown(KeyCode key)
    {
        return Input.keyDown == key;
    }
}
