// The start: does the host's part of the engine. It builds each scene's objects under the names the
// scripts look up, runs their frames, plays the player's part with the mouse and the buttons, and
// prints a line for each step with what the game did.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs the game scene by scene: each Build method creates objects under the names that
/// GameObject.Find looks up, each Play method drives them with mouse positions and messages, and
/// Finish presses the button that moves on. Order matters because a scene load runs at the end of a
/// frame and removes every root object not kept by DontDestroyOnLoad, so a scene's objects must be
/// built after the frame that loads it.
/// </summary>
public class Program
{
    /// <summary>
    /// 50 frames a second.
    /// </summary>
    public const float FrameTime = 0.02f;
    /// <summary>
    /// Colours and Layers are parallel: index colour - 1 picks the Spray child, the
    /// "&lt;colour&gt;Particle" object and the bus layer for that colour, e.g. colour 3 gives
    /// "green", "greenParticle" and "busgreen".
    /// </summary>
    public static readonly string[] Colours = { "pink", "orang", "green", "blue" };
    public static readonly string[] Layers = { "buspink", "busorng", "busgreen", "busblue" };

    public static void Main()
    {
        Load("Splash");
        BuildSplash();
        // This first frame runs Start on the new behaviours before the splash clock starts.
        Engine.Frame(FrameTime);
        float start = Time.time;
        // Stops once a frame ends with a load that changes lastLoadedScene, or after 10 s of game
        // time, which is 500 frames of 0.02 s.
        while (SceneManager.lastLoadedScene == "Splash" && Time.time - start < 10)
            Engine.Frame(FrameTime);
        Say("Splash: " + SceneManager.lastLoadedScene + " asked for after " + (Time.time - start).ToString("0.00") + " s");

        BuildMainManu();
        // Passing the text makes GUILayout.Button return true for the button with exactly this
        // text, and only during this frame's OnGUI pass.
        Engine.Frame(FrameTime, "http://itween.pixelplacement.com");
        Say("MainManu: link clicked, play pressed");
        // The host loads Scene1 itself, which removes the menu objects while AdsManager stays
        // kept.
        Load("Scene1");

        BuildWash();
        PlayWash();
        // Finish sends the message to the holder object, not to the button; here nxtbtn's message
        // goes to the bus.
        Finish("Wash", "nxtbtn", "bus", "nxtbtn");

        BuildRepair();
        PlayRepair();
        Finish("Repair", "nxtbtn", "aircube", "btnnxt");

        BuildPaint();
        PlayPaint(1);
        Finish("Paint", "nxt", "buspink", "nxtbtn");

        BuildScene4();
        PlayScene4();
    }

    /// <summary>
    /// Loads a scene as the engine does when the game starts or the menu's play button is pressed.
    /// </summary>
    public static void Load(string scene)
    {
        // LoadScene only records the name; the zero-length frame applies it without moving
        // Time.time, then sets lastLoadedScene. That frame also runs Start, Update and OnGUI on
        // whatever is live.
        SceneManager.LoadScene(scene);
        Engine.Frame(0);
    }

    public static void BuildSplash()
    {
        Make("Splash", 0, 0).AddComponent<SplashScript>();
        // AddComponent runs Awake at once, so AdsManager.Instance is set and the object is kept
        // before any frame runs.
        Make("AdsManager", 0, 0).AddComponent<AdsManager>();
        // ParticleSystem requires a Renderer, so AddComponent adds one first.
        Make("collision", 0, 0).AddComponent<ParticleSystem>();
        Make("partical1", 0, 0).AddComponent<ParticleSystem>();
        GameObject background = Make("background", 0, 0);
        background.AddComponent<Renderer>();
        // Speed is set after AddComponent returns, so Awake still sees the default value and
        // Start, in the next frame, sees 0.1.
        background.AddComponent<bgScrollling>().speed = 0.1f;
        Make("wheel", -2, -2).AddComponent<Rotation>();
    }

    public static void BuildMainManu()
    {
        Make("SampleInfo", 0, 0).AddComponent<SampleInfo>();
        Make("MoveSample", -2, 0).AddComponent<MoveSample>();
        Make("RotateSample", 2, 0).AddComponent<RotateSample>();
        Make("playbtn", 0, -2).AddComponent<ScaleBtnEffect>();
    }

    public static void BuildWash()
    {
        GameObject bus = Make("bus", 0, 0);
        // The bus and the Bubble both sit at (0, 0) with enabled colliders, so physics sends each
        // of them OnTriggerStay with the other every frame.
        bus.tag = "Water";
        bus.AddComponent<SceriptScen_one>();
        bus.AddComponent<BoxCollider>();
        GameObject bubble = Sprite("Bubble", 0, 0, 0);
        bubble.AddComponent<SceriptScen_one>();
        bubble.AddComponent<BoxCollider>();
        for (int i = 0; i < 12; i++)
            Sprite("drop_" + i, i / 4f - 1.5f, 1, 0);
        Sprite("dust", 0, 0, 1);
        Child("shower", Tool("shower (1)", -8, -4.47f));
        // With its collider off, physics ignores shower_2 until an earlier step enables it;
        // PlayWash waits for exactly that.
        Child("shower_2", Tool("shower_22", -8, -4.47f)).GetComponent<BoxCollider>().enabled = false;
        // Soap, cloth and drier start with their colliders off; each Use in PlayWash ends when the
        // next tool's collider comes on, which chains the steps.
        Later(Tool("Soap", -5, 2));
        Later(Tool("Cloth", -3, 3));
        Later(Tool("drymachine", -8, -2.11f));
        foreach (string particle in new[] { "pani1Particle", "pani2Particle", "airParticle" })
            Make(particle, 0, 0).AddComponent<ParticleSystem>();
        Make("nxtbtn", 8, -2.64f).AddComponent<ScaleBtnEffect>();
        TreeEffect trees = Make("trees", 0, 3).AddComponent<TreeEffect>();
        // Go1 and Go2 are assigned after Awake has run, so only Start and later calls see them.
        trees.Go1 = Sprite("tree1", -6, 3, 1);
        trees.Go2 = Sprite("tree2", 6, 3, 1);
    }

    /// <summary>
    /// The shower, the soap, the second shower, the cloth and the drier, each until its step is done.
    /// </summary>
    public static void PlayWash()
    {
        // Wait runs about seconds / 0.02 frames (2 s is about 100), letting the scene's intro play
        // before the first drag.
        Wait(2);
        Use("shower (1)", "bus", () => Enabled("Soap"));
        Say("Wash: shower on the bus, drops at alpha " + Alpha("drop_11").ToString("0.00"));
        Use("Soap", "Bubble", () => Enabled("shower_2"));
        Say("Wash: soap on the bubble, bubble at alpha " + Alpha("Bubble").ToString("0.00") + ", drops at " + Alpha("drop_11").ToString("0.00"));
        Wait(2.5f);
        Use("shower_22", "bus", () => Enabled("Cloth"));
        Say("Wash: rinsed, drops at alpha " + Alpha("drop_11").ToString("0.00") + ", bubble at " + Alpha("Bubble").ToString("0.00"));
        Use("Cloth", "bus", () => Enabled("drymachine"));
        Say("Wash: wiped, drops at alpha " + Alpha("drop_11").ToString("0.00") + ", bubble at " + Alpha("Bubble").ToString("0.00"));
        Wait(2.5f);
        // The drier step ends when the Bubble is fully transparent and the drier's AudioSource has
        // been switched off.
        Use("drymachine", "Bubble", () => Alpha("Bubble") <= 0 && !GameObject.Find("drymachine").GetComponent<AudioSource>().enabled);
        Say("Wash: dried, bubble at alpha " + Alpha("Bubble").ToString("0.00"));
    }

    public static void BuildRepair()
    {
        string[] targets = { "bghl2", "bghl1", "minihls", "steerpos", "dent", "headlightpos", "headlightsmallpos", "aircube" };
        for (int i = 0; i < targets.Length; i++)
        {
            // Targets fill two rows of four: x = i % 4 - 1 and y = 1 for the first four, -1 for
            // the rest. For example, steerpos (i = 3) sits at (2, 1) with alpha 0, and aircube (i
            // = 7) sits at (2, -1).
            GameObject target = Sprite(targets[i], i % 4 - 1, i < 4 ? 1 : -1, targets[i] == "steerpos" ? 0 : 1);
            target.AddComponent<Scene_Two>();
            target.AddComponent<BoxCollider>();
        }
        Tool("Greendril", -8, 0.75f);
        Tool("pupel_gun", -8, 0.75f);
        GameObject gun2 = Tool("pupel_gun2", -3.82f, 0.75f);
        // The second gun starts invisible and unclickable at (-3.82, 0.75); the log reads its
        // alpha after the first gun's step.
        gun2.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        gun2.GetComponent<BoxCollider>().enabled = false;
        Tool("steer", -8, 0.51f);
        Tool("seat", -8, 0.75f);
        Tool("headlight", -8, -2.47f);
        Tool("headlightsmall", -3.91f, -2.47f).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
        Child("pump", Tool("pump (1)", -8, -2.47f));
        Sprite("indicatorbghl1", 1, 2, 1).AddComponent<LeftArrowEffect>();
        Sprite("indicatorbghl2", 0, 2, 0).AddComponent<rightarrow>();
        Sprite("indicatorbghl3", 1, 0, 0).AddComponent<arrowneweffect>();
        foreach (string indicator in new[] { "indicatorsteer", "indicatorseat", "indicatorlght", "indicatorlghtmini", "indicator" })
            Sprite(indicator, 0, 3, 0);
        GameObject handle = Sprite("pumpHandl", -3, -3.5f, 0);
        // A disabled behaviour gets no Start, so the handle's ping-pong swing only begins in the
        // first frame after something enables it.
        handle.AddComponent<DownArrowEffect>().enabled = false;
        handle.AddComponent<AudioSource>().enabled = false;
        Sprite("pumpactive", -3, -4, 0);
        Make("nxtbtn", 8, -2.49f).AddComponent<JuiceJelly>();
        Make("gauge", 4, 3).AddComponent<niddle>();
    }

    /// <summary>
    /// Each tool on its target in turn, ending with the pump that switches the handle on.
    /// </summary>
    public static void PlayRepair()
    {
        Wait(1.5f);
        // A destroyed object leaves the live list at the end of its frame, so Find returning null
        // means the tool was used up.
        Use("Greendril", "bghl2", () => GameObject.Find("Greendril") == null);
        Say("Repair: drilled, bghl2 at alpha " + Alpha("bghl2").ToString("0.00"));
        Wait(1.5f);
        Use("pupel_gun", "bghl1", () => GameObject.Find("pupel_gun") == null);
        Say("Repair: bghl1 at alpha " + Alpha("bghl1").ToString("0.00") + ", pupel_gun2 shown at alpha " + Alpha("pupel_gun2").ToString("0.00"));
        // The test uses exact equality, so the step ends only when the indicator's alpha is
        // exactly 1.
        Use("pupel_gun2", "minihls", () => Alpha("indicatorsteer") == 1);
        Say("Repair: minihls at alpha " + Alpha("minihls").ToString("0.00"));
        Wait(1.5f);
        Use("steer", "steerpos", () => Alpha("indicatorseat") == 1);
        Say("Repair: steering wheel at alpha " + Alpha("steerpos").ToString("0.00"));
        Use("seat", "dent", () => Alpha("indicatorlght") == 1);
        Say("Repair: dent at alpha " + Alpha("dent").ToString("0.00"));
        Wait(1.5f);
        Use("headlight", "headlightpos", () => GameObject.Find("headlight") == null);
        Use("headlightsmall", "headlightsmallpos", () => GameObject.Find("headlightsmall") == null);
        Say("Repair: both headlights fitted");
        Wait(1.5f);
        Use("pump (1)", "aircube", () => GameObject.Find("pump (1)") == null);
        Wait(0.5f);
        Say("Repair: pump on the air cube, pumpHandl shown at alpha " + Alpha("pumpHandl").ToString("0.00") + " and swinging, now at " + GameObject.Find("pumpHandl").transform.position);
    }

    public static void BuildPaint()
    {
        GameObject busItems = Make("busItems", 0, 0);
        busItems.AddComponent<Animator>().enabled = false;
        foreach (string layer in new[] { "buspink", "busorng", "busgreen", "busblue", "busblue (1)" })
        {
            // Only "busblue (1)" starts visible; every layer is parented to busItems with a zero
            // local offset, so moving busItems moves them all.
            GameObject sprite = Sprite(layer, 0, 0, layer == "busblue (1)" ? 1 : 0);
            sprite.transform.parent = busItems.transform;
            sprite.AddComponent<Scene_Three>();
            sprite.AddComponent<BoxCollider>();
        }
        GameObject spray = Tool("Spray", 8, -0.84f);
        spray.AddComponent<jellyeffect>().enabled = false;
        foreach (string colour in Colours)
        {
            // Each colour part sits at Spray's position with its collider off until something
            // enables it.
            Child(colour, spray).GetComponent<BoxCollider>().enabled = false;
            Make(colour + "Particle", 0, 0).AddComponent<ParticleSystem>();
        }
        Make("nxt", 8, -2.47f).AddComponent<ScaleBtnEffect>();
    }

    /// <summary>
    /// Chooses a colour (1 to 4), then sprays the bus until that layer is full.
    /// </summary>
    public static void PlayPaint(int colour)
    {
        // The colour reaches the one-parameter colbtns method on buspink's behaviours as the
        // message value.
        Press("buspink", "colbtns", colour);
        Wait(1.5f);
        string layer = Layers[colour - 1];
        ParticleSystem particle = GameObject.Find(Colours[colour - 1] + "Particle").GetComponent<ParticleSystem>();
        // The paint step ends when the layer is fully opaque and that colour's particle system has
        // stopped.
        Use("Spray", layer, () => Alpha(layer) >= 1 && !particle.isPlaying);
        Say("Paint: colour " + colour + " chosen, " + layer + " sprayed to alpha " + Alpha(layer).ToString("0.00"));
    }

    public static void BuildScene4()
    {
        GameObject finish = Make("finish", 0, 0);
        finish.AddComponent<MoveTo>();
        finish.AddComponent<scenefinish>();
        Make("next", 12, -1.14f);
        Make("task4", 0, 0).AddComponent<AudioSource>();
        Make("task5", 0, 0).AddComponent<AudioSource>();
        Make("wheel", -2, -3).AddComponent<LoopRotate>();
    }

    public static void PlayScene4()
    {
        // These lookups work only if busItems was kept across the load, because the load removes
        // every root that is not kept, together with its children.
        foreach (string layer in new[] { "buspink", "busorng", "busgreen", "busblue", "busblue (1)" })
            Say("Scene4: busItems brought " + layer + " at alpha " + Alpha(layer).ToString("0.00"));
        GameObject finish = GameObject.Find("finish");
        finish.GetComponent<MoveTo>().Moveto(GameObject.Find("busItems"), 6, 0, 2, 0.5f, iTween.EaseType.easeInOutExpo, "endscene", finish);
        Wait(4);
        Say("Scene4: busItems moved to " + GameObject.Find("busItems").transform.position + ", next bounced to " + GameObject.Find("next").transform.position
            + ", task4 " + (GameObject.Find("task4").GetComponent<AudioSource>().isPlaying ? "playing" : "silent")
            + ", task5 " + (GameObject.Find("task5").GetComponent<AudioSource>().isPlaying ? "playing" : "silent"));
    }

    /// <summary>
    /// Waits for the next button to slide in, then presses it.
    /// </summary>
    public static void Finish(string scene, string button, string holder, string message)
    {
        // The 3.5 s covers the button's slide-in, which is logged from its position.
        Wait(3.5f);
        Say(scene + ": " + button + " slid in to " + GameObject.Find(button).transform.position);
        Press(holder, message);
        Say(scene + ": " + SceneManager.lastLoadedScene + " loaded");
    }

    /// <summary>
    /// Sends a button's message to the object that carries the scene's script.
    /// </summary>
    public static void Press(string holder, string message, object value = null)
    {
        GameObject.Find(holder).SendMessage(message, value);
        // Press runs one frame, so a LoadScene requested inside the message takes effect at the
        // end of that frame, before Finish logs lastLoadedScene.
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// The player grabs the tool, drags it onto the target in ten frames and holds it there until
    /// done, then lets go unless the tool is gone.
    /// </summary>
    public static void Use(string tool, string target, Func<bool> done)
    {
        GameObject held = GameObject.Find(tool);
        // Positions are read once, at the start; the later hold frames keep sending drags without
        // moving the mouse.
        Vector3 from = held.transform.position, to = GameObject.Find(target).transform.position;
        Input.mousePosition = from;
        held.SendMessage("OnMouseDown");
        for (int i = 1; i <= 10; i++)
        {
            // The mouse moves a tenth of the way per frame. From (-8, -4.47) to (0, 0), frame 5
            // puts it at (-4, -2.235); with Camera.ScreenToWorldPoint returning its input, screen
            // and world points match.
            Input.mousePosition = from + (to - from) * (i / 10f);
            held.SendMessage("OnMouseDrag");
            Engine.Frame(FrameTime);
        }
        // done is checked before each frame; the 3000-frame cap (60 s) ends a step whose condition
        // never holds, and play then carries on regardless.
        for (int i = 0; i < 3000 && !done(); i++)
        {
            held.SendMessage("OnMouseDrag");
            Engine.Frame(FrameTime);
        }
        // held still refers to the object after it is destroyed, so the Find checks the live list
        // to avoid sending OnMouseUp to a removed tool.
        if (GameObject.Find(tool) != null)
            held.SendMessage("OnMouseUp");
    }

    public static void Wait(float seconds)
    {
        for (float waited = 0; waited < seconds; waited += FrameTime)
            Engine.Frame(FrameTime);
    }

    public static float Alpha(string name)
    {
        // Find returns null for a missing or removed name, so this throws in that case, as it does
        // for an object without a tk2dSprite.
        return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
    }

    static bool Enabled(string name)
    {
        // This reads the first BoxCollider; for a Child-built part, that is the part's own
        // collider, not the tool's.
        return GameObject.Find(name).GetComponent<BoxCollider>().enabled;
    }

    static void Say(string line)
    {
        Console.WriteLine(line);
    }

    static GameObject Make(string name, float x, float y)
    {
        // The constructor adds a Transform and registers the object in the live list that Find
        // searches; with no parent, the position is stored as localPosition.
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        return made;
    }

    static GameObject Sprite(string name, float x, float y, float alpha)
    {
        GameObject sprite = Make(name, x, y);
        sprite.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
        return sprite;
    }

    /// <summary>
    /// A tool the player drags: dg, its collider and a silent AudioSource.
    /// </summary>
    static GameObject Tool(string name, float x, float y)
    {
        GameObject tool = Sprite(name, x, y, 1);
        tool.AddComponent<dg>();
        // The AudioSource starts disabled; the drier step ends on this flag being off again.
        tool.AddComponent<AudioSource>().enabled = false;
        return tool;
    }

    /// <summary>
    /// A tool switched on by an earlier step: jellyeffect and collider off.
    /// </summary>
    static void Later(GameObject tool)
    {
        // Awake runs here, but Start and Update wait until something enables jellyeffect.
        tool.AddComponent<jellyeffect>().enabled = false;
        tool.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// The part of a tool that holds the collider that the scene's script waits for.
    /// </summary>
    static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        // The parent is set before AddComponent, and the local position stays zero, so the part
        // sits at the tool's world position and is removed along with the tool.
        child.transform.parent = parent.transform;
        child.AddComponent<BoxCollider>();
        child.AddComponent<AudioSource>().enabled = false;
        return child;
    }
}
