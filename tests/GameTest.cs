using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine with the host's scenes registered.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        Host.RegisterScenes();
        PromiseAdsManager.Instance.IsMoreGamesShowing = false;
    }

    protected static GameObject Obj(string name)
    {
        return GameObject.Find(name);
    }

    protected static int Pref(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    /// <summary>What the game printed while the action ran.</summary>
    protected static string Output(Action action)
    {
        TextWriter old = Console.Out;
        StringWriter text = new StringWriter();
        Console.SetOut(text);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(old);
        }
        return text.ToString();
    }
}
