/*
 * Tests single scripts by placing named objects with Put, adding one component, and stepping time
 * with Engine.Frame. Each test then checks transforms, sprite alphas, audio and particle state,
 * material offsets or printed text. Output swaps the process-wide Console.Out, and the tests share
 * the input position and the clock, so parallel runs are switched off for the whole assembly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each script on an object as a scene would hold it, run through the host's frame call.
/// </summary>
public class ScriptTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so the Test scene is loaded fresh before every
    /// one.
    /// </summary>
    public ScriptTests()
    {
        Program.Load("Test");
    }

    internal static GameObject Put(string name, float x, float y)
    {
        // Objects start at z 0, so any later z, such as -1, comes from the script under test.
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        return made;
    }

    internal static string Output(Action action)
    {
        // The old writer is put back in finally, so even an action that throws leaves console
        // output going where it went before.
        TextWriter original = Console.Out;
        StringWriter written = new StringWriter();
        Console.SetOut(written);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(original);
        }
        return written.ToString();
    }

    [Fact]
    public void LeftArrowEffect_SwingsRightOfItsStartAndBack()
    {
        GameObject arrow = Put("arrow", 1, 2);
        arrow.AddComponent<LeftArrowEffect>();
        // Frame(0) starts the script at x 1. Half a second later it has swung 0.2 to the right and
        // been raised to z -1, and after a full second it is back at x 1.
        Engine.Frame(0);
        Engine.Frame(0.5f);
        Assert.Equal(1.2f, arrow.transform.position.x, 3);
        Assert.Equal(-1, arrow.transform.position.z);
        Engine.Frame(0.5f);
        Assert.Equal(1, arrow.transform.position.x, 3);
    }

    [Fact]
    public void Jellyeffect_HandsOverToTheLoopOfScaleeffect()
    {
        GameObject soap = Put("Soap", 0, 0);
        soap.AddComponent<jellyeffect>();
        Engine.Frame(0);
        // After 0.3 seconds the jelly squash leaves x at 0.9. Later frames show x and y trading 1
        // and 0.9 every 0.8 seconds, which is the scaleeffect loop.
        Engine.Frame(0.3f);
        Assert.Equal(0.9f, soap.transform.localScale.x, 3);
        Engine.Frame(0.8f);
        Assert.Equal(1, soap.transform.localScale.x, 3);
        Assert.Equal(0.9f, soap.transform.localScale.y, 3);
        Engine.Frame(0.8f);
        Assert.Equal(0.9f, soap.transform.localScale.x, 3);
        Assert.Equal(1, soap.transform.localScale.y, 3);
    }

    [Fact]
    public void Niddle_StartsAtMinusFiveAndSwaysToFiveAndBack()
    {
        GameObject needle = Put("needle", 0, 0);
        needle.AddComponent<niddle>();
        // The needle starts at -5 degrees, passes 0 at 0.35 s, reaches 5 at 0.7 s and is back at
        // -5 after another 0.7 s.
        Engine.Frame(0);
        Assert.Equal(-5, needle.transform.eulerAngles.z);
        Engine.Frame(0.35f);
        Assert.Equal(0, needle.transform.eulerAngles.z, 2);
        Engine.Frame(0.35f);
        Assert.Equal(5, needle.transform.eulerAngles.z, 2);
        Engine.Frame(0.7f);
        Assert.Equal(-5, needle.transform.eulerAngles.z, 2);
    }

    [Fact]
    public void MoveTo_ReachesXYAfterItsDelayAndTimeThenCallsTheMethodOnObj()
    {
        GameObject bus = Put("bus", 0, 0);
        bus.transform.position = new Vector3(0, 0, 5);
        GameObject finish = Put("finish", 0, 0);
        finish.AddComponent<scenefinish>();
        Put("next", 12, 0);
        AudioSource task4 = Put("task4", 0, 0).AddComponent<AudioSource>();
        Put("task5", 0, 0).AddComponent<AudioSource>();
        Engine.Frame(0);
        // The trace bears out a 0.5-second delay followed by a one-second linear move to (6, 2).
        // At 0.4 s nothing has moved, and at 1.0 s the bus is halfway at x 3. At 1.5 s it is at
        // (6, 2) with its z of 5 kept, and endscene has started task4.
        finish.AddComponent<MoveTo>().Moveto(bus, 6, 2, 1, 0.5f, iTween.EaseType.linear, "endscene", finish);
        Engine.Frame(0.4f);
        Assert.Equal(new Vector3(0, 0, 5), bus.transform.position);
        Engine.Frame(0.6f);
        Assert.Equal(3, bus.transform.position.x, 3);
        Assert.False(task4.isPlaying);
        Engine.Frame(0.5f);
        Assert.Equal(new Vector3(6, 2, 5), bus.transform.position);
        Assert.True(task4.isPlaying);
    }

    [Fact]
    public void TreeEffect_ShowsGo1AndGo2InTurnASecondEach()
    {
        TreeEffect trees = Put("trees", 0, 0).AddComponent<TreeEffect>();
        tk2dSprite go1 = Put("tree1", 0, 0).AddComponent<tk2dSprite>();
        tk2dSprite go2 = Put("tree2", 0, 0).AddComponent<tk2dSprite>();
        trees.Go1 = go1.gameObject;
        trees.Go2 = go2.gameObject;
        // Frame(0) shows Go1 and hides Go2, and each one-second frame swaps them.
        Engine.Frame(0);
        Assert.Equal((1f, 0f), (go1.color.a, go2.color.a));
        Engine.Frame(1);
        Assert.Equal((0f, 1f), (go1.color.a, go2.color.a));
        Engine.Frame(1);
        Assert.Equal((1f, 0f), (go1.color.a, go2.color.a));
    }

    [Fact]
    public void BgScrollling_PlaysItsParticlesScrollsWithTimeAndPutsTheOffsetBack()
    {
        ParticleSystem collision = Put("collision", 0, 0).AddComponent<ParticleSystem>();
        ParticleSystem partical1 = Put("partical1", 0, 0).AddComponent<ParticleSystem>();
        GameObject background = Put("background", 0, 0);
        Material material = background.AddComponent<Renderer>().sharedMaterial;
        material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.5f));
        bgScrollling scrolling = background.AddComponent<bgScrollling>();
        scrolling.speed = 0.5f;
        // The first frame starts both particle systems and puts their renderers at sorting order
        // 50.
        Engine.Frame(0);
        Assert.True(collision.isPlaying && partical1.isPlaying);
        Assert.Equal(50, collision.GetComponent<Renderer>().sortingOrder);
        Assert.Equal(50, partical1.GetComponent<Renderer>().sortingOrder);
        Engine.Frame(3);
        // The x offset follows Time.time times speed, wrapped to the range [0, 1), and y is held
        // at 0.
        Assert.Equal(Time.time * 0.5f % 1, material.GetTextureOffset("_MainTex").x, 3);
        Assert.Equal(0, material.GetTextureOffset("_MainTex").y);
        // Disabling the script restores the offset the material had before scrolling, with no
        // frame in between.
        scrolling.enabled = false;
        Assert.Equal(0.25f, material.GetTextureOffset("_MainTex").x);
        Assert.Equal(0.5f, material.GetTextureOffset("_MainTex").y);
    }

    [Fact]
    public void Dg_DragsAtZMinusOneAndReleasesToTheStartOrItsFixedSpot()
    {
        ParticleSystem water = Put("pani1Particle", 0, 0).AddComponent<ParticleSystem>();
        water.Play();
        GameObject shower = Put("shower (1)", -5, -4);
        shower.AddComponent<tk2dSprite>();
        dg drag = shower.AddComponent<dg>();
        GameObject soap = Put("Soap", 2, 3);
        soap.AddComponent<tk2dSprite>();
        soap.AddComponent<dg>();
        string events = "";
        drag.ActionDownEvent += () => events += "down ";
        drag.ActionMoveEvent += () => events += "move ";
        drag.ActionUpEvent += () => events += "up";
        Engine.Frame(0);

        // Pressing at (-4.5, -4) on the shower at (-5, -4) gives a grab offset of (-0.5, 0).
        // Dragging to (1, 1) therefore puts it at (0.5, 1), and it is lifted to z -1.
        Input.mousePosition = new Vector3(-4.5f, -4, 0);
        shower.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(1, 1, 0);
        shower.SendMessage("OnMouseDrag");
        Assert.Equal(new Vector3(0.5f, 1, -1), shower.transform.position);
        // Release sends the shower to its fixed local spot rather than its start and stops the
        // water particles, and the down, move and up events each fire once, in that order.
        shower.SendMessage("OnMouseUp");
        Assert.Equal(new Vector3(-5.59f, -4.47f, 0), shower.transform.localPosition);
        Assert.False(water.isPlaying);
        Assert.Equal("down move up", events);

        Input.mousePosition = new Vector3(2, 3, 0);
        soap.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(0, 0, 0);
        soap.SendMessage("OnMouseDrag");
        soap.SendMessage("OnMouseUp");
        // The soap, released away from where it was picked up, goes back to (2, 3, 0).
        Assert.Equal(new Vector3(2, 3, 0), soap.transform.localPosition);
    }

    [Fact]
    public void Scenefinish_EndsceneBouncesNextAndPlaysBothTasks()
    {
        GameObject next = Put("next", 12, 0);
        AudioSource task4 = Put("task4", 0, 0).AddComponent<AudioSource>();
        AudioSource task5 = Put("task5", 0, 0).AddComponent<AudioSource>();
        scenefinish finish = Put("finish", 0, 0).AddComponent<scenefinish>();
        Engine.Frame(0);
        // endscene starts both task sounds at once; one second later, next has moved from (12, 0)
        // to about (8.91, -1.14).
        finish.endscene();
        Assert.True(task4.isPlaying && task5.isPlaying);
        Engine.Frame(1);
        Assert.Equal(8.91f, next.transform.position.x, 3);
        Assert.Equal(-1.14f, next.transform.position.y, 3);
    }

    [Fact]
    public void SampleInfo_ButtonOpensTheITweenSiteOnlyWhenClicked()
    {
        Put("info", 0, 0).AddComponent<SampleInfo>();
        // A plain frame prints no OpenURL line; only the frame given the address as its second
        // argument prints one with it.
        Assert.DoesNotContain("OpenURL", Output(() => Engine.Frame(0)));
        Assert.Contains("OpenURL http://itween.pixelplacement.com", Output(() => Engine.Frame(0, "http://itween.pixelplacement.com")));
    }
}
