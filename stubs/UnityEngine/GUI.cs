// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Immediate GUI: keeps what each call draws (on the screen, through matrix) and answers a button
/// clicked this frame.
/// </summary>
public static class GUI
{
    public static Color color = Color.white;

    public static Matrix4x4 matrix = Matrix4x4.identity;

    /// <summary>
    /// The labels and buttons drawn since the host last emptied it: rect in screen pixels from the
    /// top left, colour the style's normal text colour.
    /// </summary>
    public static readonly List<(string kind, string text, Rect rect, Color color)> drawn = new List<(string kind, string text, Rect rect, Color color)>();

    public static void Label(Rect position, string text, GUIStyle style)
    {
        GUI.Draw("label", position, text, style);
    }

    public static bool Button(Rect position, string text, GUIStyle style)
    {
        GUI.Draw("button", position, text, style);

        var p = GUI.matrix.inverse.MultiplyPoint3x4(new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));

        return Input.mouseDown && p.x >= position.x && p.x < position.x + position.width && p.y >= position.y && p.y < position.y + position.height;
    }

    /// <summary>
    /// There is no renderer: a texture draws nothing.
    /// </summary>
    public static void DrawTexture(Rect position, Texture image)
    {
    }

    private static void Draw(string kind, Rect position, string text, GUIStyle style)
    {
        var a = GUI.matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0));

        var b = GUI.matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0));

        GUI.drawn.Add((kind, text, new Rect(a.x, a.y, b.x - a.x, b.y - a.y), style.normal.textColor));
    }
}
