using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

/// <summary>A temporary folder for a test's data and the application data directory pointed where the test says, both undone at the end.</summary>
public class SampleData : IDisposable
{
    const string General = @"HKEY_LOCAL_MACHINE\Software\Timberline\General";
    protected static readonly string Sample = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "sample"));
    /// <summary>
    /// Every test gets a new instance and therefore its own folder.
    /// </summary>
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The field initializer runs before any derived constructor calls UseApplicationData, so this
    /// holds the machine's own value for Dispose to restore.
    /// </summary>
    readonly object previous = Registry.GetValue(General, "Application Data Directory", null);

    protected static void UseApplicationData(string path)
    {
        Registry.SetValue(General, "Application Data Directory", path);
    }

    /// <summary>Copies a folder with its subfolders; returns the copy.</summary>
    protected static string Copy(string from, string to)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            // The relative part assumes that from has no trailing separator.
            string copy = Path.Combine(to, file.Substring(from.Length + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            // Copying without overwrite throws if the target exists, which the fresh folder
            // avoids.
            File.Copy(file, copy);
        }
        return to;
    }

    public virtual void Dispose()
    {
        if (previous != null)
            Registry.SetValue(General, "Application Data Directory", previous);
        else
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Timberline\General", true))
                key.DeleteValue("Application Data Directory", false);
        Directory.Delete(folder, true);
    }

    /// <summary>Runs a command of the start; checks its exit code and returns what it printed.</summary>
    protected static string Run(int exitCode, params string[] args)
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            Assert.Equal(exitCode, Start.Program.Main(args));
        }
        finally
        {
            // The console is restored even when the exit code assertion fails.
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static string Run(params string[] args)
    {
        return Run(0, args);
    }
}
