// Stand-in for iTween and its iTweenPath: MoveTo, ScaleTo, RotateTo and RotateBy really move the
// values over their time, frame by frame (every ease is linear here), repeat with loop and
// pingPong, and send oncomplete at the end. A new tween of the same kind on an object replaces
// the old one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    public enum EaseType
    {
        linear,
        spring,
        easeInBounce,
        easeOutBounce,
        easeInOutBounce
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong
    }

    /// <summary>
    /// Tweens live in this static list and are run by Step, whereas iTween adds each tween as an
    /// iTween component on the target object.
    /// </summary>
    internal static readonly List<iTween> tweens = new List<iTween>();

    GameObject target;
    string kind;
    bool local;
    Vector3[] points;
    float duration, elapsed;
    LoopType loop;
    string oncomplete;
    GameObject oncompletetarget;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Add(target, args, "move", false);
    public static void ScaleTo(GameObject target, Hashtable args) => Add(target, args, "scale", false);
    public static void RotateTo(GameObject target, Hashtable args) => Add(target, args, "rotate", false);

    /// <summary>
    /// Turns by the given amounts of whole turns (1 = 360 degrees).
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args) => Add(target, args, "rotate", true);

    static float Number(object value) => Convert.ToSingle(value);

    static void Add(GameObject target, Hashtable args, string kind, bool by)
    {
        Transform t = target.transform;
        bool local = args["islocal"] is bool b && b;
        Vector3 from = kind == "move" ? (local ? t.localPosition : t.position) : kind == "scale" ? t.localScale : t.localEulerAngles;
        Vector3 to = args["position"] is Vector3 position ? position : from;
        float turn = by ? 360 : 1;
        if (args.ContainsKey("x")) to.x = (by ? from.x : 0) + Number(args["x"]) * turn;
        if (args.ContainsKey("y")) to.y = (by ? from.y : 0) + Number(args["y"]) * turn;
        if (args.ContainsKey("z")) to.z = (by ? from.z : 0) + Number(args["z"]) * turn;
        // A path is followed as straight segments from the current value through each node,
        // whereas iTween bends the movement along a curve through the nodes.
        Vector3[] points = args["path"] is Vector3[] path ? new[] { from }.Concat(path).ToArray() : new[] { from, to };
        iTween tween = new iTween
        {
            target = target,
            kind = kind,
            local = local,
            points = points,
            loop = args["looptype"] is LoopType l ? l : LoopType.none,
            oncomplete = args["oncomplete"] as string,
            oncompletetarget = args["oncompletetarget"] as GameObject ?? target,
        };
        tween.duration = args.ContainsKey("time") ? Number(args["time"]) : args.ContainsKey("speed") ? tween.Length() / Number(args["speed"]) : 1;
        tweens.RemoveAll(w => w.target == target && w.kind == kind);
        tweens.Add(tween);
    }

    float Length()
    {
        float length = 0;
        for (int i = 1; i < points.Length; i++)
        {
            length += Vector3.Distance(points[i - 1], points[i]);
        }
        return length;
    }

    /// <summary>
    /// The point a fraction t of the way along the tween's points.
    /// </summary>
    Vector3 At(float t)
    {
        float left = t * Length();
        for (int i = 1; i < points.Length; i++)
        {
            float step = Vector3.Distance(points[i - 1], points[i]);
            if (left <= step && step > 0)
            {
                return points[i - 1] + (points[i] - points[i - 1]) * (left / step);
            }
            left -= step;
        }
        return points[points.Length - 1];
    }

    internal static void Step(float dt)
    {
        foreach (iTween tween in tweens.ToList())
        {
            if (!tween.target)
            {
                tweens.Remove(tween);
            }
            else if (tweens.Contains(tween) && tween.target.activeInHierarchy)
            {
                tween.Advance(dt);
            }
        }
    }

    void Advance(float dt)
    {
        elapsed += dt;
        bool finished = loop == LoopType.none && elapsed >= duration;
        while (loop != LoopType.none && duration > 0 && elapsed >= duration)
        {
            elapsed -= duration;
            if (loop == LoopType.pingPong)
            {
                points = points.Reverse().ToArray();
            }
        }
        // The "easetype" and "delay" arguments are never read, so every tween starts at once and
        // moves at an even rate, unlike iTween, which waits out the delay and shapes progress by
        // the ease.
        Vector3 value = At(duration > 0 ? Math.Min(1, elapsed / duration) : 1);
        Transform t = target.transform;
        if (kind == "scale")
        {
            t.localScale = value;
        }
        else if (kind == "rotate")
        {
            t.localEulerAngles = value;
        }
        else if (local)
        {
            t.localPosition = value;
        }
        else
        {
            t.position = value;
        }
        if (finished)
        {
            tweens.Remove(this);
            if (oncomplete != null)
            {
                oncompletetarget.SendMessage(oncomplete);
            }
        }
    }
}

/// <summary>
/// A named path of points for iTween's "path" argument.
/// </summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName)
    {
        iTweenPath path = Engine.objects.SelectMany(o => o.components.OfType<iTweenPath>()).FirstOrDefault(p => p.pathName == requestedName);
        return path?.nodes.ToArray();
    }
}
