// Stand-in for the Unity engine, written from the scripts' calls; not Unity's own code.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Plays its clip: there is no sound device, so the clip's name is recorded as played.
/// </summary>
public class AudioSource : Component
{
    /// <summary>
    /// The names of the clips played since the host last emptied it.
    /// </summary>
    public static readonly List<string> played = new List<string>();

    public AudioClip clip;

    public bool playOnAwake = true;

    public bool loop;

    public void Play()
    {
        if (this.clip != null)
        {
            AudioSource.played.Add(this.clip.name);
        }
    }
}
