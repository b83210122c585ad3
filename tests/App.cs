using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// The scripts and the engine keep their state in statics, as one app process does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The player as a user drives it: a new app process with its own prefs file, typed commands, and
/// the printed screen and log.
/// </summary>
public sealed class App : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "speedometer-test-" + Guid.NewGuid() + ".txt");
    readonly TextWriter stderr = Console.Error;
    StringWriter log;

    // The scripts' statics as a new process has them, taken before any app has run.
    static readonly Dictionary<FieldInfo, object> initialStatics = typeof(SpeedometerDaemonScript).Assembly.GetTypes()
        .Where(t => t.IsSubclassOf(typeof(MonoBehaviour)))
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .ToDictionary(f => f, f => f.GetValue(null));

    public App()
    {
        StandInStore.SetPaid(false);
        Restart();
    }

    /// <summary>
    /// Ends the app and starts it again on the same prefs, with the scripts' statics as new.
    /// </summary>
    public void Restart()
    {
        foreach (var field in initialStatics)
            field.Key.SetValue(null, field.Value);
        log = new StringWriter();
        Console.SetError(log);
        Program.Start(prefs);
    }

    public string Log
    {
        get { return log.ToString(); }
    }

    /// <summary>
    /// Runs the commands; returns what they printed.
    /// </summary>
    public string Do(params string[] commands)
    {
        StringWriter screen = new StringWriter();
        foreach (string command in commands)
            Program.Execute(command, screen);
        return screen.ToString();
    }

    /// <summary>
    /// The line that `show` prints for the named object, or null where it is not on screen.
    /// </summary>
    public string Line(string name)
    {
        return Do("show").Split('\n').Select(l => l.TrimEnd('\r')).FirstOrDefault(l => l == name || l.StartsWith(name + " "));
    }

    /// <summary>
    /// The value saved under the key, as the prefs file holds it; null where none is.
    /// </summary>
    public string Pref(string key)
    {
        if (!File.Exists(prefs))
            return null;
        return File.ReadAllLines(prefs).Select(l => l.Split('\t')).Where(p => p[0] == key).Select(p => p[2]).FirstOrDefault();
    }

    public void Dispose()
    {
        Console.SetError(stderr);
        File.Delete(prefs);
    }
}
