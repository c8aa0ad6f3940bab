/*
 * A lazily created singleton that maps clip names to ClipInfo entries and sends playback to a
 * music or a sound AudioSource, based on each entry's type and the GameSettings switches. It finds
 * its sources in the loaded scene when it is created, and they stay in place until LocateSources
 * runs again. Each play method looks up the clip by name and returns early when the matching
 * setting is Off. It then either swaps a source's clip, layers a one-shot on the sound source, or
 * plays the clip at a world position.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager
{
    /// <summary>
    /// Lookup walks this list in order, so the first entry with a given name is the one used.
    /// </summary>
    private readonly List<ClipInfo> _clipInfos = new List<ClipInfo>()
        {
            new ClipInfo("Eating", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("Game", 1f, 1f, ClipInfo.ClipType.Music),
            new ClipInfo("Yawn", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("Applause", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("BadFood", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("Menu", 1f, 1f, ClipInfo.ClipType.Music),
            new ClipInfo("FoodFly", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("BonusStart", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("BadFood", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("AskFood", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("BadEnd", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("ResultTableAppears", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("Photo", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("TapButton", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("PurpleCatFly", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("PurpleCatAsksFood", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("PurpleCatGoodEnd", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("PurpleCatGoodFood", 1f, 1f, ClipInfo.ClipType.Sound),
            new ClipInfo("PurpleCatBadFood", 1f, 1f, ClipInfo.ClipType.Sound),
        };

    private static AudioManager _instance;

    public AudioSource MusicSource;
    public AudioSource SoundSource;

    private AudioManager()
    {
        LocateSources();
    }

    public static AudioManager Instance
    {
        // The first read builds the instance and locates sources for whatever scene is loaded at
        // that moment; later reads reuse it.
        get { return _instance ?? (_instance = new AudioManager()); }
    }

    public void LocateSources()
    {
        // In MainMenu both fields point to the same AudioSource on GUICamera, so a music Play and
        // a sound Play replace each other's clip.
        if (Application.loadedLevelName == "MainMenu")
        {
            MusicSource = GameObject.Find("GUICamera").GetComponent<AudioSource>();
            SoundSource = GameObject.Find("GUICamera").GetComponent<AudioSource>();
        }
        // In LevelScene, SoundSource changes only when the Manager has a TrackableBehaviour;
        // otherwise it keeps its previous value.
        if (Application.loadedLevelName == "LevelScene")
        {
            MusicSource = GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>();
            var manager = GameObject.Find("Manager").GetComponent<Manager>();
            if (manager.TrackableBehaviour)
            {
                SoundSource = manager.TrackableBehaviour.Cat.gameObject.GetComponent<AudioSource>();
            }
        }
    }

    public void Play(string clipName)
    {
        Play(clipName, 0);
    }

    /// <summary>
    /// PlayDelayed takes seconds as a float, so a delay of 2 waits two seconds before starting.
    /// </summary>
    public void Play(string clipName, ulong delay)
    {
        var clip_info = FindClipByName(clipName);

        if (clip_info == null)
        {
            Debug.LogWarning("Clip not found");
            return;
        }

        // Assigning the clip and playing restarts the source, which cuts off whatever it was
        // playing.
        if (clip_info.Type == ClipInfo.ClipType.Music)
        {
            if (GameSettings.GameMusic == GameSettings.Music.Off) return;
            MusicSource.clip = clip_info.Clip;
            MusicSource.PlayDelayed(delay);
        }
        else
        {
            if (GameSettings.GameSound == GameSettings.Sound.Off) return;
            SoundSource.clip = clip_info.Clip;
            SoundSource.PlayDelayed(delay);
        }
    }

    /// <summary>
    /// Unlike Play, this layers the clip over the current one instead of replacing it.
    /// </summary>
    public void PlayOneShot(string clipName)
    {
        if (GameSettings.GameSound == GameSettings.Sound.Off) return;
        AudioClip clip = FindClipByName(clipName)?.Clip;
        if (clip == null) return;
        SoundSource.PlayOneShot(clip);
    }

    public void Play(string clipName, Vector3 position)
    {
        if (GameSettings.GameSound == GameSettings.Sound.Off) return;
        AudioClip clip = FindClipByName(clipName)?.Clip;
        if (clip == null) return;
        // PlayClipAtPoint plays from a temporary object at the given position rather than through
        // SoundSource.
        AudioSource.PlayClipAtPoint(clip, position);
    }
    /// <summary>
    /// Play resumes whichever clip is currently assigned to the music source.
    /// </summary>
    public void UpdateMusicState()
    {
        if(GameSettings.GameMusic == GameSettings.Music.On)
        {
            MusicSource.Play();
        }
        else
        {
            MusicSource.Stop();
        }
    }

    /// <summary>
    /// Returns null after logging an error, and callers treat that as nothing to play.
    /// </summary>
    private ClipInfo FindClipByName(string clipName)
    {
        foreach (var item in _clipInfos)
        {
            if (item.Name == clipName)
            {
                return item;
            }
        }
        Debug.LogError("AudioManager: Clip not found.");
        return null;
    }
}
