/*
 * Plays each scene of the example by loading it through Program, building its objects, and
 * stepping time with Engine.Frame, Program.Wait and Program.Use. It then checks which scene was
 * asked for next through SceneManager.lastLoadedScene, the text printed while a scene finishes,
 * and sprite alphas read with Program.Alpha. Full runs use the Play and Finish helpers. The
 * shorter tests stop partway to show that a step taken out of turn leaves the alphas as they were.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each scene through the example's own scene building and play.
/// </summary>
public class SceneTests
{
    [Fact]
    public void Splash_AsksForMainManuAtThreeSecondsAndNotBefore()
    {
        Program.Load("Splash");
        Program.BuildSplash();
        // Frame(0) starts the scripts with no time passed, so the 2.9 and 0.2 second frames that
        // follow put the clock just under and then just over three seconds.
        Engine.Frame(0);
        Engine.Frame(2.9f);
        Assert.Equal("Splash", SceneManager.lastLoadedScene);
        Engine.Frame(0.2f);
        Assert.Equal("MainManu", SceneManager.lastLoadedScene);
    }

    [Fact]
    public void Wash_EndsWithTheSkippableAdAskedForAndScene2Loaded()
    {
        Program.Load("Splash");
        Program.BuildSplash();
        Program.Load("Scene1");
        Program.BuildWash();
        Program.PlayWash();
        // Output captures what Finish prints; only the start of the slide-in coordinates is
        // matched, so the later digits and z are left open.
        string output = ScriptTests.Output(() => Program.Finish("Wash", "nxtbtn", "bus", "nxtbtn"));
        Assert.Contains("nxtbtn slid in to (3.95, -2.64", output);
        Assert.Contains("Advertisement.Show video", output);
        Assert.Equal("Scene2", SceneManager.lastLoadedScene);
    }

    [Fact]
    public void Wash_SoapBeforeTheDropsAreFullChangesNothing()
    {
        Program.Load("Scene1");
        Program.BuildWash();
        Program.Wait(2);
        int frames = 0;
        // The condition turns true on its 101st call, which gives the soap about a hundred frames
        // on the bubble before the alphas are read: Bubble must stay at 0 and dust at 1.
        Program.Use("Soap", "Bubble", () => ++frames > 100);
        Assert.Equal(0, Program.Alpha("Bubble"));
        Assert.Equal(1, Program.Alpha("dust"));
    }

    [Fact]
    public void Repair_EndsWithThePumpHandleMovingAndScene3Loaded()
    {
        Program.Load("Scene2");
        Program.BuildRepair();
        Program.PlayRepair();
        Vector3 handle = GameObject.Find("pumpHandl").transform.position;
        // Once the repair has played, the handle's height must fall between -3.71 and -3.6 and its
        // z must sit at -1.
        Assert.InRange(handle.y, -3.71f, -3.6f);
        Assert.Equal(-1, handle.z);
        string output = ScriptTests.Output(() => Program.Finish("Repair", "nxtbtn", "aircube", "btnnxt"));
        Assert.Contains("nxtbtn slid in to (3.79, -2.49", output);
        Assert.Equal("Scene3", SceneManager.lastLoadedScene);
    }

    [Fact]
    public void Repair_SecondGunBeforeTheFirstIsDoneChangesNothing()
    {
        Program.Load("Scene2");
        Program.BuildRepair();
        Program.Wait(1.5f);
        int frames = 0;
        // Using the second gun while the first gun's step is still undone must leave minihls at
        // full alpha and the steer indicator hidden.
        Program.Use("pupel_gun2", "minihls", () => ++frames > 100);
        Assert.Equal(1, Program.Alpha("minihls"));
        Assert.Equal(0, Program.Alpha("indicatorsteer"));
    }

    [Fact]
    public void Repair_ADoneToolLeftOnItsTargetNeitherHoldsBackNorUndoesTheNextStep()
    {
        Program.Load("Scene2");
        Program.BuildRepair();
        Program.Wait(1.5f);
        Program.Use("Greendril", "bghl2", () => GameObject.Find("Greendril") == null);
        Program.Wait(1.5f);
        Program.Use("pupel_gun", "bghl1", () => GameObject.Find("pupel_gun") == null);
        int frames = 0;
        // Each later step waits until the next indicator reaches alpha 1 and then 75 more frames,
        // and then checks that the next part has slid to its x.
        Program.Use("pupel_gun2", "minihls", () => Program.Alpha("indicatorsteer") == 1 && ++frames > 75);
        Assert.Equal(-4.1f, GameObject.Find("steer").transform.position.x, 3);
        frames = 0;
        Program.Use("steer", "steerpos", () => Program.Alpha("indicatorseat") == 1 && ++frames > 75);
        Assert.Equal(-3.82f, GameObject.Find("seat").transform.position.x, 3);
        // The steer is put back on its target so that the finished tool sits there while the seat
        // step runs; the seat is treated the same way below.
        GameObject.Find("steer").transform.position = GameObject.Find("steerpos").transform.position;
        frames = 0;
        Program.Use("seat", "dent", () => Program.Alpha("indicatorlght") == 1 && ++frames > 75);
        Assert.Equal(-3.91f, GameObject.Find("headlight").transform.position.x, 3);
        GameObject.Find("seat").transform.position = GameObject.Find("dent").transform.position;
        Program.Use("headlight", "headlightpos", () => GameObject.Find("headlight") == null);
        // One more frame after the headlight is gone, the seat and light indicators are hidden and
        // only the small light indicator is shown.
        Engine.Frame(Program.FrameTime);
        Assert.Equal((0f, 0f, 1f), (Program.Alpha("indicatorseat"), Program.Alpha("indicatorlght"), Program.Alpha("indicatorlghtmini")));
    }

    [Fact]
    public void Paint_EndsInScene4WithBusItemsKeptAnimatedAndTheChosenLayerFull()
    {
        Program.Load("Scene3");
        Program.BuildPaint();
        Program.PlayPaint(3);
        string output = ScriptTests.Output(() => Program.Finish("Paint", "nxt", "buspink", "nxtbtn"));
        // The Animator state and the green alpha are read before busItems is destroyed, because
        // after that the object is no longer there to read.
        GameObject busItems = GameObject.Find("busItems");
        bool animated = busItems != null && busItems.GetComponent<Animator>().enabled;
        float green = Program.Alpha("busgreen");
        Object.Destroy(busItems);
        Engine.Frame(0);
        Assert.Contains("nxt slid in to (3.77, -2.47", output);
        Assert.Equal("Scene4", SceneManager.lastLoadedScene);
        Assert.True(animated);
        Assert.True(green >= 1);
    }

    [Fact]
    public void Paint_OnlyTheChosenColourPaintsAndOtherValuesDoNothing()
    {
        Program.Load("Scene3");
        Program.BuildPaint();
        // Value 5 matches no colour: after the spray reaches its start spot with its jelly script
        // off, a hundred frames over buspink leave every layer at 0.
        Program.Press("buspink", "colbtns", 5);
        Program.Wait(1.5f);
        Assert.Equal(new Vector3(8, -0.84f, 0), GameObject.Find("Spray").transform.position);
        Assert.False(GameObject.Find("Spray").GetComponent<jellyeffect>().enabled);
        int frames = 0;
        Program.Use("Spray", "buspink", () => ++frames > 100);
        foreach (string layer in Program.Layers)
            Assert.Equal(0, Program.Alpha(layer));

        // With value 2, the same spray brings busorng above 0.1 while buspink stays at or below 0.
        Program.Press("buspink", "colbtns", 2);
        Program.Wait(1.5f);
        frames = 0;
        Program.Use("Spray", "buspink", () => ++frames > 100);
        Assert.True(Program.Alpha("busorng") > 0.1f);
        Assert.True(Program.Alpha("buspink") <= 0);
    }
}
