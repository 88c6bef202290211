// Stand-in for the iTween tweening asset: after the "delay" in scaled time, MoveBy moves the
// object by "x"/"y"/"z" and RotateBy turns it by "y" turns (times 360 degrees), at once.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void MoveBy(GameObject target, Hashtable args)
    {
        Engine.Schedule(Get(args, "delay"), target, () =>
            target.transform.position += new Vector3(Get(args, "x"), Get(args, "y"), Get(args, "z")));
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        Engine.Schedule(Get(args, "delay"), target, () =>
            target.transform.rotation = Quaternion.Euler(target.transform.rotation.eulerAngles + new Vector3(0, Get(args, "y") * 360, 0)));
    }

    static float Get(Hashtable args, string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;
}
