// Stand-in for the iTween tween plug-in: a small working replacement with the calls and keys the
// game uses. Each tween is a component on its object, run every frame; every ease type
// interpolates linearly, and a tween ends exactly at its target.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeInOutBack }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    bool begun, done;
    float waited, elapsed, time;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "MoveTo", args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "ScaleTo", args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "RotateTo", args);
    }

    // Turns by z degrees; a loop keeps it turning.
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Launch(target, "RotateBy", args);
    }

    // Called every frame: moves the part deltaTime / time of the way that is left.
    public static void MoveUpdate(GameObject target, Hashtable args)
    {
        Vector3 current = Local(args) ? target.transform.localPosition : target.transform.position;
        Vector3 goal = Goal(args, current, "position");
        float share = Math.Min(1f, Time.deltaTime / Number(args, "time", 1));
        Vector3 next = Between(current, goal, share);
        if (Local(args))
        {
            target.transform.localPosition = next;
        }
        else
        {
            target.transform.position = next;
        }
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>())
        {
            tween.End();
        }
    }

    // A tween of the same kind already running with equal arguments keeps running; with other
    // arguments the new one replaces it.
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween running in target.components.OfType<iTween>().Where(t => t.kind == kind && !t.done).ToList())
        {
            if (Same(running.args, args))
            {
                return;
            }
            running.End();
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    static bool Same(Hashtable a, Hashtable b)
    {
        return a.Count == b.Count && a.Keys.Cast<object>().All(k => b.ContainsKey(k) && Equals(a[k], b[k]));
    }

    static bool Local(Hashtable args)
    {
        return args.ContainsKey("islocal") && (bool)args["islocal"];
    }

    // Numbers come boxed as int, float or double.
    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    // A whole vector under its key, else x, y and z where given; missing axes keep their value.
    static Vector3 Goal(Hashtable args, Vector3 current, string vectorKey)
    {
        if (args.ContainsKey(vectorKey))
        {
            return (Vector3)args[vectorKey];
        }
        return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), Number(args, "z", current.z));
    }

    // The point the share t of the way from a to b.
    static Vector3 Between(Vector3 a, Vector3 b, float t)
    {
        return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }

    Vector3 Current()
    {
        switch (kind)
        {
            case "MoveTo":
                return Local(args) ? transform.localPosition : transform.position;
            case "ScaleTo":
                return transform.localScale;
            default:
                return new Vector3(0, 0, transform.angle);
        }
    }

    void Apply(Vector3 value)
    {
        switch (kind)
        {
            case "MoveTo":
                if (Local(args))
                {
                    transform.localPosition = value;
                }
                else
                {
                    transform.position = value;
                }
                break;
            case "ScaleTo":
                transform.localScale = value;
                break;
            default:
                transform.angle = value.z;
                break;
        }
    }

    void Begin()
    {
        begun = true;
        from = Current();
        if (kind == "RotateBy")
        {
            to = new Vector3(0, 0, from.z + Number(args, "z", 0));
        }
        else
        {
            to = Goal(args, from, kind == "MoveTo" ? "position" : "scale");
        }
        time = Number(args, "time", 1);
        if (args.ContainsKey("speed"))
        {
            Vector3 d = to - from;
            time = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / Number(args, "speed", 1);
        }
    }

    void Update()
    {
        if (!begun)
        {
            waited += Time.deltaTime;
            if (waited < Number(args, "delay", 0) - 1e-4f)
            {
                return;
            }
            Begin();
        }
        elapsed += Time.deltaTime;
        float t = time <= 0 ? 1 : Math.Min(1, elapsed / time);
        Apply(Between(from, to, t));
        if (t < 1)
        {
            return;
        }
        elapsed = 0;
        switch (args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none)
        {
            case LoopType.loop:
                if (kind == "RotateBy")
                {
                    Begin();
                }
                else
                {
                    Apply(from);
                }
                break;
            case LoopType.pingPong:
                Vector3 back = from;
                from = to;
                to = back;
                break;
            default:
                End();
                break;
        }
    }

    void End()
    {
        done = true;
        Destroy(this);
    }
}
