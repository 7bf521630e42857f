using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's host on a fresh PlayerPrefs file and types commands, as a player would.
/// </summary>
public static class Player
{
    public static string FreshPrefs()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
    }

    public static Host Play(string scene, params string[] commands)
    {
        return Player.Play(new Host(scene, Player.FreshPrefs()), commands);
    }

    public static Host Play(Host host, params string[] commands)
    {
        foreach (var command in commands)
        {
            host.Run(command);
        }

        return host;
    }

    public static bool Drew(string text)
    {
        return GUI.drawn.Any(d => d.text == text);
    }

    public static float X(string name)
    {
        return GameObject.Find(name).transform.position.x;
    }
}
