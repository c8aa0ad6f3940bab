/*
 * Describes one clip by its name and its music or sound type, and loads its AudioClip from
 * Resources under that name.
 */
using UnityEngine;

public class ClipInfo
{
    public enum ClipType
    {
        Sound,
        Music
    }

    public string Name;
    public ClipType Type;
    public AudioClip Clip;

    public ClipInfo(string name, float volume, float pitch, ClipType type)
    {
        Name = name;
        Type = type;
        Clip = Resources.Load<AudioClip>(name);
    }
}
