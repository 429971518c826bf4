using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// The start as the README runs it: the Player in a child process (a fresh process, since the start keeps its state in
/// statics), with the Player's data and the stand-in HTTP server's files copied to a temp folder and pointed at the
/// server's free port. Run returns what the Player printed.
/// </summary>
public sealed class PlayerRun : IDisposable
{
    public readonly string dir;
    public readonly HttpStandIn server;
    public int exitCode;

    public PlayerRun()
    {
        dir = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        copy(Path.Combine(AppContext.BaseDirectory, "Data"), Path.Combine(dir, "Data"));
        copy(Path.Combine(AppContext.BaseDirectory, "www"), Path.Combine(dir, "www"));
        server = new HttpStandIn(Path.Combine(dir, "www"), 0);
        server.Start();
        edit(clientConf, s => s);
        config(s => s);
    }

    public string persistent { get { return Path.Combine(dir, "Persistent"); } }
    public string clientConf { get { return Path.Combine(dir, "www/version/sandy/client/1/1/cc.pkg"); } }
    public string mirror { get { return "127.0.0.1:" + server.Port; } }

    /// <summary>The served clientConf, pointed at this server, then changed by change.</summary>
    public void edit(string file, Func<string, string> change)
    {
        File.WriteAllText(file, change(File.ReadAllText(file).Replace("127.0.0.1:18080", mirror)));
    }

    /// <summary>The packaged version file (read from dataPath/Resources first), pointed at this server, then changed.</summary>
    public void config(Func<string, string> change)
    {
        string file = Path.Combine(dir, "Data/Resources/config/version.xml");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        string packaged = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources/config/version.xml"));
        File.WriteAllText(file, change(packaged.Replace("127.0.0.1:18080", mirror)));
    }

    /// <summary>frames at 200 a second in real time (the start takes under 300); more options go last and win.</summary>
    public string Run(int frames, params string[] more)
    {
        string args = "\"" + Path.Combine(AppContext.BaseDirectory, "Player.dll") + "\" --frames " + frames + " --fps 200 --data \""
            + Path.Combine(dir, "Data") + "\" --persistent \"" + persistent + "\" " + string.Join(" ", more);
        ProcessStartInfo info = new ProcessStartInfo("dotnet", args) { RedirectStandardOutput = true, RedirectStandardError = true };
        using (Process p = Process.Start(info))
        {
            System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            exitCode = p.ExitCode;
            return output + err.Result;
        }
    }

    /// <summary>
    /// The shipped phone build (stubs/Player/PhoneData: PackConfig.is_Simulate_Mobile, view bundles, lua.zip) simulated
    /// on the PC: the release path, whose views come from asset bundles and whose Lua comes from lua.zip, here holding
    /// the given Lua files (name, text) when there are any.
    /// </summary>
    public void phoneBuild(params string[] luaNameAndText)
    {
        string data = Path.Combine(dir, "Data");
        copy(Path.Combine(AppContext.BaseDirectory, "PhoneData"), data);
        Directory.Delete(data + "/Lua", true);
        if (luaNameAndText.Length > 0)
            bundle(data + "/StreamingAssets/lua/lua.zip", luaNameAndText);
    }

    static void bundle(string path, params string[] nameAndText)
    {
        File.Delete(path);
        using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.Open(path, System.IO.Compression.ZipArchiveMode.Create))
        {
            for (int i = 0; i < nameAndText.Length; i += 2)
            {
                using (StreamWriter w = new StreamWriter(zip.CreateEntry(nameAndText[i]).Open()))
                    w.Write(nameAndText[i + 1]);
            }
        }
    }

    static void copy(string from, string to)
    {
        foreach (string d in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            Directory.CreateDirectory(d.Replace(from, to));
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            File.Copy(f, f.Replace(from, to), true);
    }

    public void Dispose()
    {
        server.Stop();
        if (Directory.Exists(dir))
            Directory.Delete(dir, true);
    }
}
