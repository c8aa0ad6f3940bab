/*
 * Builds the two scenes that the audio code searches and drives AudioManager through a menu and
 * then a level, as the game would. Each loader calls Application.LoadLevel first, which empties
 * the scene, and then creates its objects. Main calls LocateSources after the level loads so that
 * the manager's sources come from the new scene.
 */
using UnityEngine;

// Does the engine's part: loads each scene, then calls AudioManager as the game does.
public static class Example
{
    public static void LoadMainMenu()
    {
        Application.LoadLevel("MainMenu");
        new GameObject("GUICamera").AddComponent<AudioSource>();
    }

    public static void LoadLevelScene()
    {
        Application.LoadLevel("LevelScene");
        var camera = new GameObject("Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<AudioSource>();
        var target = new GameObject("Target").AddComponent<CatTarget>();
        target.Cat = new GameObject("Cat");
        target.Cat.AddComponent<AudioSource>();
        new GameObject("Manager").AddComponent<Manager>().TrackableBehaviour = target;
    }

    public static void Main()
    {
        LoadMainMenu();
        var audio = AudioManager.Instance;
        audio.Play("Menu");
        audio.Play("TapButton");
        audio.Play("Purr");

        LoadLevelScene();
        audio.LocateSources();
        audio.Play("Game");
        audio.Play("AskFood", 2);
        audio.PlayOneShot("Eating");
        audio.Play("Photo", new Vector3(1, 2, 3));
        // With music switched off, the UpdateMusicState call that follows stops the camera's Game
        // clip, as the tests expect.
        GameSettings.GameMusic = GameSettings.Music.Off;
        audio.UpdateMusicState();
    }
}
