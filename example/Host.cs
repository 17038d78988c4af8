// The console host: it plays Unity's part for the game's scripts. It starts the player with the
// build list of Scenes.cs in the menu, and reads the player's commands, one a line, from stdin.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host
{
    public static void Start()
    {
        Engine.Reset(Scenes.BuildList);
        Engine.Load("Selection_Scene");
    }

    /// <summary>
    /// Runs one command; names with spaces are quoted. Returns false once the game has quit.
    /// </summary>
    public static bool Run(string line)
    {
        List<string> words = new List<string>();
        foreach (Match m in Regex.Matches(line, "\"([^\"]*)\"|(\\S+)"))
        {
            words.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
        }
        if (words.Count == 0 || words[0].StartsWith("#"))
        {
            return true;
        }
        string Word(int i) => i < words.Count ? words[i] : "";
        float Number(int i, float otherwise) => i < words.Count ? float.Parse(words[i], CultureInfo.InvariantCulture) : otherwise;
        try
        {
            switch (words[0])
            {
                case "tap": Engine.Tap(Word(1)); break;
                case "click": Engine.Click(Word(1)); break;
                case "drag": Engine.Drag(Word(1), Number(2, 0), Number(3, 0)); break;
                case "touch": Touch(Word(1), Word(2), (int)Number(3, 1)); break;
                case "leave": Engine.Touch(Word(1), Word(2), false); break;
                case "key": Engine.Key(Enum.Parse<KeyCode>(Word(1)), (int)Number(2, 1)); break;
                case "wait": Engine.Wait(Number(1, 0)); break;
                case "load": Engine.Load(Word(1)); break;
                case "show": Engine.Show(Word(1)); break;
                default: Engine.Print("Unknown command: " + words[0]); break;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException)
        {
            Engine.Print("Bad command: " + line);
        }
        Engine.Settle();
        return !Engine.QuitRequested;
    }

    /// <summary>
    /// Touches the tool with each object the pattern names, times times each; every contact is
    /// followed by 0.2 s of play.
    /// </summary>
    static void Touch(string tool, string pattern, int times)
    {
        foreach (string target in Engine.Named(pattern))
        {
            for (int i = 0; i < times; i++)
            {
                Engine.Touch(tool, target);
                Engine.Wait(0.2f);
            }
        }
    }

    static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            if (!Run(line))
            {
                break;
            }
        }
    }
}
