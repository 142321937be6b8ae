/*
 * Checks the scripted story by laying out the scene and playing it once, then reading the
 * clock-stamped lines the engine printed and the objects' final state. StoryPlay's field
 * initializer runs Load before the constructor redirects Console, so the layout's own SetActive
 * lines go to the real console. Only lines from Start and the timers land in printed. Both tests
 * share that single play through the class fixture.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Lays out and plays the story once, as Main does, keeping what the stand-in printed.
public class StoryPlay
{
    public readonly GameStory story = Program.Load();
    public readonly string printed;

    public StoryPlay()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        MonoBehaviour.PlayScene();
        printed = output.ToString();
    }
}

public class GameStoryTests : IClassFixture<StoryPlay>
{
    readonly StoryPlay play;

    public GameStoryTests(StoryPlay play) { this.play = play; }

    [Fact]
    public void StoryPlaysEachStepAtItsTime()
    {
        // Each step is matched as a substring anywhere in the output, so their order is not
        // checked. Only each line's time stamp is checked.
        foreach (var step in new[] {
            "[0s] Cam1Story1.SetActive(True)", "[10s] cam1.SetActive(True)", "[20s] cam2.SetActive(True)",
            "[35s] cam3.SetActive(True)", "[35s] BlackImageAnim.Animator.SetBool(ON, True)", "[37s] cam4.SetActive(True)",
            "[37s] Cam4Story.splineMove.enabled = True", "[40s] BlackImageAnim.Animator.SetBool(OFF, True)",
            "[42s] Cam5Story.SetActive(True)", "[42s] hitimage.SetActive(False)", "[46s] BlackImageAnim.SetActive(True)" })
            Assert.Contains(step, play.printed);
    }

    [Fact]
    public void CloseHandsOverToGameplayAt48s()
    {
        Assert.Contains("[48s] GamePlayCanvas.SetActive(True)", play.printed);
        Assert.True(play.story.GamePlayCanvas.activeSelf);
        Assert.False(play.story.BlackImageCanvas.activeSelf);
        Assert.True(play.story.CrossHairimg.GetComponent<Image>().enabled);
        // This finds the manager only while its object is active, and that object stays active
        // from creation.
        Assert.True(MonoBehaviour.FindObjectOfType<levelManager>().level.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("GameStory"));
        // By the end the story's own GameObject has been switched off.
        Assert.False(play.story.gameObject.activeSelf);
    }
}
