// The start: a console program doing the Unity player's part. It applies its settings, builds
// the boot scene, registers the scene builders and runs the frame loop until Application.Quit
// or the frame limit.
using System;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    static int frames;
    static bool realTime;

    public static int Main(string[] args)
    {
        if (!Boot(args))
            return 2;
        Stopwatch clock = Stopwatch.StartNew();
        int frame = 0;
        while (frame < frames && !PlayerHost.quitRequested)
        {
            PlayerHost.Frame();
            frame++;
            if (realTime)
            {
                int wait = (int)(frame * PlayerHost.frameTime * 1000 - clock.ElapsedMilliseconds);
                if (wait > 0)
                    Thread.Sleep(wait);
            }
        }
        if (!PlayerHost.quitRequested)
        {
            Application.Quit();
            PlayerHost.SendQuit();
        }
        Console.WriteLine("Player stopped after " + frame + " frames");
        return 0;
    }

    /// <summary>Applies the settings, registers the scenes, runs the game's load-time initializers around loading the
    /// boot scene. Main then runs the frame loop; a test may step PlayerHost.Frame() itself instead.</summary>
    public static bool Boot(string[] args)
    {
        string dir = AppContext.BaseDirectory;
        string dataPath = Path.Combine(dir, "Data");
        string persistentPath = Path.Combine(dir, "PersistentData");
        frames = 300;
        realTime = true;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--data": dataPath = Path.GetFullPath(args[i + 1]); break;
                case "--persistent": persistentPath = Path.GetFullPath(args[i + 1]); break;
                case "--frames": frames = int.Parse(args[i + 1]); break;
                case "--realtime": realTime = bool.Parse(args[i + 1]); break;
                case "--fps": PlayerHost.frameTime = 1f / float.Parse(args[i + 1]); break;
                case "--platform": PlayerHost.SetPlatform((RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[i + 1])); break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return false;
            }
        }
        PlayerHost.SetPaths(dataPath, Path.Combine(dataPath, "StreamingAssets"), persistentPath);
        foreach (string scene in new[] { "boot", "main" })
        {
            PlayerHost.RegisterScene(scene, () => buildScene(scene));
        }
        // The game's scripts: their [RuntimeInitializeOnLoadMethod] methods run around the first scene load, as in Unity.
        Assembly game = typeof(GameMain).Assembly;
        runInitializers(game, RuntimeInitializeLoadType.BeforeSceneLoad);
        SceneManager.LoadScene("boot");
        runInitializers(game, RuntimeInitializeLoadType.AfterSceneLoad);
        return true;
    }

    static void runInitializers(Assembly game, RuntimeInitializeLoadType when)
    {
        foreach (Type t in game.GetTypes())
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                RuntimeInitializeOnLoadMethodAttribute a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                if (a != null && a.loadType == when)
                    m.Invoke(null, null);
            }
        }
    }

    // A scene is a view file under Resources/Scenes whose children are the scene's root objects.
    static void buildScene(string name)
    {
        GameObject view = Resources.Load<GameObject>("Scenes/" + name);
        if (view == null)
        {
            Debug.LogError("scene view Scenes/" + name + " not found");
            return;
        }
        GameObject root = UnityEngine.Object.Instantiate(view);
        while (root.transform.childCount > 0)
        {
            root.transform.GetChild(0).SetParent(null);
        }
        UnityEngine.Object.Destroy(root);
    }
}
