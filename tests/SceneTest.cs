using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads scene 0 from example/Scene0.cs with a new save folder, as the program does.</summary>
public abstract class SceneTest : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;
    protected GameObject ball;

    protected SceneTest()
    {
        Console.SetOut(log);
        Application.persistentDataPath = dataPath;
        AndroidJavaObject.AdsEnabled = true;
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        GameState.GoodsUnlockData = new bool[Scene0.GoodsCount];
        GameState.GoodsUnlockData[0] = true;
        Host.RegisterScene(0, Scene0.Build);
        Load();
    }

    protected void Load()
    {
        Host.LoadScene(0);
        Host.Run(0.1f);
        ball = Host.Find("Ball");
    }

    /// <summary>What a script threw is logged, as Unity does; no test may leave one.</summary>
    public void Dispose()
    {
        Directory.Delete(dataPath, true);
        Assert.DoesNotContain("Error:", log.ToString());
    }

    protected static T Get<T>(string name, int n = 1) => Host.Find(name, n).GetComponent<T>();

    protected static bool Shown(string name) => Host.Find(name) != null;

    /// <summary>A stair template, as the pattern controllers hold it.</summary>
    protected static GameObject Template(string name) => Get<StairsPatternLv00Controller>("Stairs").pattern00ForLv00.First(t => t.name == name);

    protected int Count(string text) => log.ToString().Split(text).Length - 1;

    protected string SaveFile => File.ReadAllText(Path.Combine(dataPath, "gameD.xml"));

    /// <summary>The active stairs made from the templates, lowest first.</summary>
    protected static List<GameObject> Stairs()
    {
        var stairs = new List<GameObject>();
        foreach (string name in new[] { "Stair Plain(Clone)", "Stair With Wall(Clone)", "Stair Split(Clone)" })
            for (int n = 1; Host.Find(name, n) is GameObject stair; n++) stairs.Add(stair);
        stairs.Sort((a, b) => a.transform.position.y.CompareTo(b.transform.position.y));
        return stairs;
    }

    protected void Die()
    {
        Host.Touch(ball, Host.Find("DeathBoundary"));
        Host.Touch(ball, Host.Find("DestroyBall"));
        Host.Run(2f / 60);
    }
}
