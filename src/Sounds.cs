/*
 * Adds a non-looping AudioSource in Start; Level_Clear plays clips_[0] through it, so Start must
 * run before Level_Clear.
 */
using UnityEngine;

[System.Serializable]
public class Sounds : MonoBehaviour
{
    public virtual void Start()
    {
        this.audio_source = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));

        this.audio_source.playOnAwake = false;

        this.audio_source.loop = false;
    }

    private AudioSource audio_source;

    public AudioClip[] clips_;

    public virtual void Level_Clear()
    {
        this.audio_source.clip = this.clips_[0];

        this.audio_source.Play();
    }
}
