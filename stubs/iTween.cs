// Replacement for the iTween tweening library, which no registry here serves: the calls src/ makes,
// doing the real tweening as a component on the tweened object that Engine.Frame updates.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, easeOutSine, easeOutElastic, easeOutBounce, easeInOutExpo, easeInOutBack }
    public enum LoopType { none, loop, pingPong }

    string kind;
    float by;
    Hashtable args;
    bool running, paused, begun;
    float begin, pausedAt, delay, time;
    Vector3 from, to;

    /// <summary>
    /// Pairs of key and value; keys match whatever their case.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", 0, args); }
    public static void MoveBy(GameObject target, Hashtable args) { Launch(target, "move", 1, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", 0, args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", 0, args); }
    /// <summary>
    /// Counts in whole turns.
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotate", 360, args); }

    public static void Pause(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            if (!tween.paused)
            {
                tween.paused = true;
                tween.pausedAt = Time.time;
            }
    }

    public static void Resume(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            if (tween.paused)
            {
                tween.paused = false;
                tween.begin += Time.time - tween.pausedAt;
            }
    }

    /// <summary>
    /// A new tween of the same kind on an object replaces the running one. by is 0 for a tween to
    /// the values given, else what one unit of them adds to where the object starts.
    /// </summary>
    static void Launch(GameObject target, string kind, float by, Hashtable args)
    {
        iTween tween = Array.Find(target.GetComponents<iTween>(), t => t.kind == kind) ?? target.AddComponent<iTween>();
        tween.kind = kind;
        tween.by = by;
        tween.args = args;
        tween.running = true;
        tween.paused = false;
        tween.begun = false;
        tween.begin = Time.time;
        tween.delay = tween.Number("delay", 0);
    }

    void Update()
    {
        if (!running || paused)
            return;
        float elapsed = Time.time - begin - delay;
        if (elapsed < 0)
            return;
        if (!begun)
            Begin();
        // A pass less than a millisecond from its end ends, so the clock's rounding costs no frame.
        if (elapsed < time - 0.001f)
        {
            Set(from + (to - from) * Ease(elapsed / time));
            return;
        }
        // End of a pass: loop starts again from the start, pingPong goes back.
        Set(to);
        LoopType loop = Choice("looptype", LoopType.none);
        running = loop != LoopType.none;
        begin += delay + time;
        delay = 0;
        if (loop == LoopType.pingPong)
        {
            Vector3 back = from;
            from = to;
            to = back;
        }
        string oncomplete = (string)args["oncomplete"];
        if (!string.IsNullOrEmpty(oncomplete))
            ((GameObject)args["oncompletetarget"] ?? gameObject).SendMessage(oncomplete);
    }

    /// <summary>
    /// Reads where the object starts once the delay has passed; "x", "y", "z" change only the axes
    /// given, "position" all three, and "speed" gives the time as distance over speed.
    /// </summary>
    void Begin()
    {
        begun = true;
        from = Get();
        to = from;
        if (args.Contains("position"))
            to = by == 0 ? (Vector3)args["position"] : from + (Vector3)args["position"] * by;
        to.x = Axis("x", from.x, to.x);
        to.y = Axis("y", from.y, to.y);
        to.z = Axis("z", from.z, to.z);
        Vector3 d = to - from;
        time = args.Contains("speed") ? (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number("speed", 1) : Number("time", 1);
    }

    float Axis(string key, float start, float otherwise)
    {
        if (!args.Contains(key))
            return otherwise;
        return by == 0 ? Number(key, 0) : start + Number(key, 0) * by;
    }

    float Number(string key, float otherwise)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    T Choice<T>(string key, T otherwise) where T : struct, Enum
    {
        if (!args.Contains(key))
            return otherwise;
        return args[key] is string name ? Enum.Parse<T>(name) : (T)args[key];
    }

    Vector3 Get()
    {
        if (kind == "move")
            return transform.position;
        if (kind == "scale")
            return transform.localScale;
        return transform.eulerAngles;
    }

    void Set(Vector3 value)
    {
        if (kind == "move")
            transform.position = value;
        else if (kind == "scale")
            transform.localScale = value;
        else
            transform.eulerAngles = value;
    }

    float Ease(float t)
    {
        switch (Choice("easetype", EaseType.linear))
        {
            case EaseType.spring:
                return (float)(1 - Math.Cos(t * 4.5 * Math.PI) * Math.Exp(-6 * t));
            case EaseType.easeOutSine:
                return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeOutElastic:
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
            case EaseType.easeOutBounce:
                double b = 7.5625, w = 2.75;
                if (t < 1 / w)
                    return (float)(b * t * t);
                if (t < 2 / w)
                    return (float)(b * (t - 1.5 / w) * (t - 1.5 / w) + 0.75);
                if (t < 2.5 / w)
                    return (float)(b * (t - 2.25 / w) * (t - 2.25 / w) + 0.9375);
                return (float)(b * (t - 2.625 / w) * (t - 2.625 / w) + 0.984375);
            case EaseType.easeInOutExpo:
                return (float)(t < 0.5 ? Math.Pow(2, 20 * t - 10) / 2 : (2 - Math.Pow(2, 10 - 20 * t)) / 2);
            case EaseType.easeInOutBack:
                double c = 1.70158 * 1.525, u = 2 * t, v = 2 * t - 2;
                return (float)(t < 0.5 ? u * u * ((c + 1) * u - c) / 2 : (v * v * ((c + 1) * v + c) + 2) / 2);
            default:
                return t;
        }
    }
}
