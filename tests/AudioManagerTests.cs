/*
 * Drives AudioManager through the scenes that Example builds and checks the sources it picks or
 * the lines that the stub prints. GameSettings is static, so InLevel turns both switches on before
 * it loads the level and locates its sources. Output points Console at a StringWriter, and each
 * expected string is what the stub wrote in the meantime.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class AudioManagerTests
{
    private static AudioManager InLevel()
    {
        GameSettings.GameMusic = GameSettings.Music.On;
        GameSettings.GameSound = GameSettings.Sound.On;
        Example.LoadLevelScene();
        AudioManager.Instance.LocateSources();
        return AudioManager.Instance;
    }

    private static string Output(Action action)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString();
    }

    [Fact]
    public void LocateSourcesFindsTheSourcesOfEachScene()
    {
        Example.LoadMainMenu();
        var audio = AudioManager.Instance;
        audio.LocateSources();
        // In the menu one source, the GUICamera's, serves both music and sound.
        Assert.Same(GameObject.Find("GUICamera").GetComponent<AudioSource>(), audio.MusicSource);
        Assert.Same(audio.MusicSource, audio.SoundSource);

        InLevel();
        Assert.Same(GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>(), audio.MusicSource);
        var cat = GameObject.Find("Cat").GetComponent<AudioSource>();
        Assert.Same(cat, audio.SoundSource);

        // The reload creates a new Cat, but with the Manager's target cleared, the earlier Cat's
        // source is expected to stay.
        Example.LoadLevelScene();
        GameObject.Find("Manager").GetComponent<Manager>().TrackableBehaviour = null;
        audio.LocateSources();
        Assert.Same(cat, audio.SoundSource);
    }

    [Fact]
    public void PlayPutsEachClipOnTheSourceOfItsType()
    {
        var audio = InLevel();
        // Music goes to the camera and sounds go to the Cat, both through PlayDelayed, with 0 when
        // no delay is given. Purr prints an error and then a warning.
        Assert.Equal("Camera source plays Game after 0 s\nCat source plays AskFood after 2 s\n"
            + "Error: AudioManager: Clip not found.\nWarning: Clip not found\n",
            Output(() => { audio.Play("Game"); audio.Play("AskFood", 2); audio.Play("Purr"); }));
    }

    [Fact]
    public void PlayOneShotKeepsTheClipOfTheSoundSource()
    {
        var audio = InLevel();
        audio.Play("Yawn");
        audio.PlayOneShot("Purr");
        // The one-shot play leaves the source's clip as Yawn, set by the earlier Play.
        Assert.Equal("Cat source plays Eating once\n", Output(() => audio.PlayOneShot("Eating")));
        Assert.Equal("Yawn", audio.SoundSource.clip.name);
    }

    [Fact]
    public void PlayAtAPointUsesASourceOfItsOwn()
    {
        var audio = InLevel();
        audio.Play("Purr", new Vector3());
        Assert.Equal("A new source at (1, 2, 3) plays Photo\n", Output(() => audio.Play("Photo", new Vector3(1, 2, 3))));
    }

    [Fact]
    public void UpdateMusicStateFollowsTheMusicSetting()
    {
        var audio = InLevel();
        audio.Play("Game");
        GameSettings.GameMusic = GameSettings.Music.Off;
        // Turning music off stops the current clip on the camera, and turning it back on plays
        // that clip again.
        Assert.Equal("Camera source stops Game\n", Output(audio.UpdateMusicState));
        GameSettings.GameMusic = GameSettings.Music.On;
        Assert.Equal("Camera source plays Game\n", Output(audio.UpdateMusicState));
    }

    [Fact]
    public void NothingPlaysWhenItsSettingIsOff()
    {
        var audio = InLevel();
        GameSettings.GameMusic = GameSettings.Music.Off;
        GameSettings.GameSound = GameSettings.Sound.Off;
        // With both switches off, none of the four kinds of call prints anything.
        Assert.Equal("", Output(() =>
        {
            audio.Play("Game");
            audio.Play("Eating");
            audio.Play("Photo", new Vector3());
            audio.PlayOneShot("Purr");
        }));
    }
}
