// Stand-in for iTween, the third-party tween library (not served by NuGet): a small working
// replacement. Values jump to their end once delay + time has passed (easing is ignored), then
// "oncomplete" is sent to "oncompletetarget". Fades and punches change nothing visible.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { easeOutElastic, easeOutBack, easeOutCirc, easeInOutBounce, spring }

    internal float end;
    GameObject target;
    Hashtable args;
    Action finish;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
            h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Add(target, args, () => t.position = Apply(t.position, args));
    }

    public static void MoveFrom(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 old = t.position;
        t.position = Apply(old, args);
        Add(target, args, () => t.position = old);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Add(target, args, () => t.localScale = Apply(t.localScale, args));
    }

    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 old = t.localScale;
        t.localScale = Apply(old, args);
        Add(target, args, () => t.localScale = old);
    }

    public static void FadeFrom(GameObject target, Hashtable args)
    {
        Add(target, args, null);
    }

    public static void PunchScale(GameObject target, Hashtable args)
    {
        Add(target, args, null);
    }

    static void Add(GameObject target, Hashtable args, Action finish)
    {
        float time = Number(args, "time") ?? 1f;
        float delay = Number(args, "delay") ?? 0f;
        Engine.tweens.Add(new iTween { target = target, args = args, finish = finish, end = Time.time + delay + time });
    }

    internal void Finish()
    {
        if (finish != null)
            finish();
        if (args["oncomplete"] is string method)
            Engine.SendMessage(args["oncompletetarget"] as GameObject ?? target, method);
    }

    /// <summary>
    /// Reads only the x, y and z keys; a target given as "position", which the real iTween also
    /// accepts, is ignored here.
    /// </summary>
    static Vector3 Apply(Vector3 v, Hashtable args)
    {
        return new Vector3(Number(args, "x") ?? v.x, Number(args, "y") ?? v.y, Number(args, "z") ?? v.z);
    }

    static float? Number(Hashtable args, string key)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : (float?)null;
    }
}
