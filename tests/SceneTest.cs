global using UnityEngine;
global using Xunit;
using System.IO;
using System.Linq;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test lays out its part of the example scene and acts on it with the console's commands.
/// The scene and StaticSwitches are shared, so each test starts from a new scene.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        Host.Output = TextWriter.Null;
        StaticSwitches.LinkedToRobot = false;
        StaticSwitches.walking = false;
        StaticSwitches.swimming = false;
        StaticSwitches.display = true;
        StaticSwitches.switchGUI = false;
        StaticSwitches.alert = false;
        StaticSwitches.levelCode = "";
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Host.Execute(command);
    }

    protected static GameObject Find(string name) => Host.Find(name);

    protected static string At(string name) => Find(name).transform.position.ToString();

    protected static bool Said(string text) => Host.Log.Any(line => line.EndsWith("] " + text));

    protected static string Shown(string name)
    {
        int before = Host.Log.Count;
        Do("show " + name);
        return string.Join("\n", Host.Log.Skip(before));
    }

    protected static bool Playing(string name, string clip) => Find(name).animation.IsPlaying(clip);
}
