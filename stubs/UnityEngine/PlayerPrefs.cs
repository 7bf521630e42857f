// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Saved integers, kept in a text file of key=value lines so that they outlive the program.
/// </summary>
public static class PlayerPrefs
{
    private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

    private static string file;

    /// <summary>
    /// The file; setting it reads what it holds.
    /// </summary>
    public static string path
    {
        get
        {
            return PlayerPrefs.file;
        }

        set
        {
            PlayerPrefs.file = value;

            PlayerPrefs.values.Clear();

            foreach (var line in File.Exists(value) ? File.ReadAllLines(value) : new string[0])
            {
                var parts = line.Split('=');

                PlayerPrefs.values[parts[0]] = int.Parse(parts[1]);
            }
        }
    }

    public static int GetInt(string key, int defaultValue)
    {
        return PlayerPrefs.values.TryGetValue(key, out var value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.values[key] = value;

        File.WriteAllLines(PlayerPrefs.file, PlayerPrefs.values.Select(kv => kv.Key + "=" + kv.Value));
    }
}
