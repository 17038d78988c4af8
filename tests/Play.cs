using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example host the way a player does: a fresh start in the menu, then commands.
/// </summary>
static class Play
{
    public static void Start() => Host.Start();

    public static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Host.Run(line);
        }
    }

    static string[] Lines(string play) => System.IO.File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "plays", play + ".txt"));

    public static void File(string play) => Run(Lines(play));

    /// <summary>
    /// Plays a play file up to, not including, the first line that starts with stop.
    /// </summary>
    public static void Until(string play, string stop) => Run(Lines(play).TakeWhile(l => !l.StartsWith(stop)).ToArray());

    public static GameObject Get(string name) => Engine.Lookup(name);

    public static int Printed(string text) => Engine.Output.Count(line => line.Contains(text));
}
