using UnityEngine;

public class ClipInfo
{
    public enum ClipType
    {
        Sound,
        Music
    }

    public string Name;
    public float Volume;
    public float Pitch;
    public ClipType Type;
    public AudioClip Clip;

    public ClipInfo(string name, float volume, float pitch, ClipType type)
    {
        Name = name;
        Volume = volume;
        Pitch = pitch;
        Type = type;
        Clip = Resources.Load<AudioClip>(name);
    }
}
