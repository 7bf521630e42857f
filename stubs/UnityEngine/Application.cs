// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Scene loading and web pages. A load only names the scene; the host lays it out at the frame's
/// end.
/// </summary>
public static class Application
{
    /// <summary>
    /// The scenes in build order; the host sets them.
    /// </summary>
    public static string[] levels = new string[0];

    public static int loadedLevel;

    /// <summary>
    /// The scene the last LoadLevel named, null when none waits.
    /// </summary>
    public static string levelToLoad;

    /// <summary>
    /// The pages opened since the host last emptied it: there is no browser.
    /// </summary>
    public static readonly List<string> opened = new List<string>();

    public static void LoadLevel(string name)
    {
        Application.levelToLoad = name;
    }

    public static void LoadLevel(int index)
    {
        Application.LoadLevel(Application.levels[index]);
    }

    public static void OpenURL(string url)
    {
        Application.opened.Add(url);
    }
}
