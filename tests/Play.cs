using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Xunit;

// The game keeps its state in statics: no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a player starts the game: every static of the game, the engine stand-in
/// and the host back to its first value, a fresh save folder, and the example host started.
/// </summary>
public abstract class Play
{
    /// <summary>Every static field of the game, the stand-ins and the host, with its first value.</summary>
    static readonly (FieldInfo Field, object Value)[] FirstValues = new[] { typeof(GameController), typeof(Engine), typeof(Host) }
        .SelectMany(t => t.Assembly.GetTypes()).SelectMany(t => new[] { t, t.BaseType })
        .Where(t => t != null && !t.ContainsGenericParameters).Distinct()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        .Where(f => !f.IsInitOnly && !f.IsLiteral).Select(f => (f, f.GetValue(null))).ToArray();

    readonly StringWriter screen = new StringWriter();
    protected readonly string SaveFolder = Directory.CreateTempSubdirectory().FullName;

    protected Play()
    {
        Environment.SetEnvironmentVariable("QUIZ_SAVE_DIR", SaveFolder);
        Console.SetOut(screen);
        Restart();
    }

    /// <summary>Quits and starts the game again: only the save file is kept. Returns the first screen.</summary>
    protected string Restart()
    {
        foreach ((FieldInfo field, object value) in FirstValues)
        {
            field.SetValue(null, value);
        }
        Engine.Objects.Clear();
        screen.GetStringBuilder().Clear();
        Host.Start();
        return screen.ToString();
    }

    /// <summary>Types one line into the host and returns what it printed.</summary>
    protected string Do(string line)
    {
        screen.GetStringBuilder().Clear();
        Host.Command(line);
        return screen.ToString();
    }

    protected JsonElement Saved(string field)
    {
        return JsonDocument.Parse(File.ReadAllText(Path.Combine(SaveFolder, "playerInfo.dat"))).RootElement.GetProperty(field);
    }
}
