// The start: does the engine's part, laying out the story's scene as Unity would load it, then playing it.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Names of the GameStory fields whose objects start active; every other field's object is made
    /// inactive in Load.
    /// </summary>
    static readonly string[] StartOn = { "BlackImageCanvas", "hitimage", "CrossHairimg", "Cam4Story" };

    public static GameStory Load()
    {
        var story = new GameObject("GameStory").AddComponent<GameStory>();
        // Each public field of GameStory gets a new GameObject named after the field. Every such
        // field must therefore take a GameObject, or SetValue throws.
        foreach (var field in typeof(GameStory).GetFields())
        {
            var sceneObject = new GameObject(field.Name);
            sceneObject.SetActive(Array.IndexOf(StartOn, field.Name) >= 0);
            field.SetValue(story, sceneObject);
        }
        // Adds the components the story later switches on: an Animator to drive, and an Image and
        // a splineMove that start disabled.
        story.BlackImageAnim.AddComponent<Animator>();
        story.CrossHairimg.AddComponent<Image>().enabled = false;
        story.Cam4Story.AddComponent<SWS.splineMove>().enabled = false;
        // Sits outside GameStory so that FindObjectOfType can find it. Its level starts inactive
        // until StartLevel switches it on.
        var levelManager = new GameObject("levelManager").AddComponent<levelManager>();
        levelManager.level = new GameObject("level");
        levelManager.level.SetActive(false);
        return story;
    }

    static void Main()
    {
        Load();
        // Runs every Start and then every pending Invoke. GameStory is read only after all of them
        // have run, and it gives 0 if no script ever set it.
        MonoBehaviour.PlayScene();
        Console.WriteLine($"GameStory = {PlayerPrefs.GetInt("GameStory")}");
    }
}
