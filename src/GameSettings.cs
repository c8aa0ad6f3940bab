/// <summary>
/// Static on and off switches for music and sound, both on at start.
/// </summary>
public static class GameSettings
{
    public enum Music
    {
        On,
        Off
    }

    public enum Sound
    {
        On,
        Off
    }

    public static Music GameMusic = Music.On;
    public static Sound GameSound = Sound.On;
}
