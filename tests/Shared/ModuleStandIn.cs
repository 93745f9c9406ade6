/*
 * Launches module.py under python3 with a fresh images folder and, when asked, a pseudo-terminal
 * path, and blocks until the script has announced its port. Tests then reach the module through
 * Tty or Port, and Dispose kills the process tree.
 */
using System.Diagnostics;

/// <summary>
/// Starts the stand-in radio module (stubs/module/module.py) for one test, optionally with its socat
/// pseudo-terminal bridge, and stops it on Dispose.
/// </summary>
public sealed class ModuleStandIn : IDisposable
{
    readonly Process process;

    public int Port { get; }
    public string Tty { get; }
    public string Images { get; }

    ModuleStandIn(Process process, int port, string tty, string images)
    {
        this.process = process;
        Port = port;
        Tty = tty;
        Images = images;
    }

    public static string RepoRoot
    {
        get
        {
            // Walks up from the test binaries' folder until one contains stubs/module/module.py;
            // if no ancestor does, dir becomes null and the loop throws.
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "module", "module.py")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }

    public static ModuleStandIn Start(bool withTty = false, params string[] options)
    {
        var images = Directory.CreateTempSubdirectory("images").FullName;
        var tty = withTty ? Path.Combine(Path.GetTempPath(), "module-tty-" + Guid.NewGuid().ToString("N")) : null;
        var info = new ProcessStartInfo("python3") { RedirectStandardOutput = true, UseShellExecute = false };
        // -u keeps Python's stdout unbuffered, so the lines read below arrive as soon as they are
        // printed.
        info.ArgumentList.Add("-u");
        info.ArgumentList.Add(Path.Combine(RepoRoot, "stubs", "module", "module.py"));
        info.ArgumentList.Add("--images");
        info.ArgumentList.Add(images);
        if (withTty)
        {
            info.ArgumentList.Add("--tty");
            info.ArgumentList.Add(tty);
        }
        foreach (var option in options)
            info.ArgumentList.Add(option);
        var process = Process.Start(info);
        // The port is the text after the first colon of the first line; with a tty, the second
        // line is read and dropped to wait for it.
        var port = int.Parse(process.StandardOutput.ReadLine().Split(':')[1]);
        if (withTty)
            process.StandardOutput.ReadLine();
        return new ModuleStandIn(process, port, tty, images);
    }

    public void Dispose()
    {
        // Kill(true) also ends child processes such as the socat bridge; an
        // InvalidOperationException from these calls is ignored.
        try { process.Kill(true); process.WaitForExit(5000); } catch (InvalidOperationException) { }
        if (Tty != null) File.Delete(Tty);
    }
}
