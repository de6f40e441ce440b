/*
 * The start: runs the game on the engine stand-in from the title scene, one command a line from
 * standard input ('#' begins a comment): tap NAME, send NAME METHOD [NUMBER], key NAME,
 * wait SECONDS, pause, resume, look, quit. The end of the input quits too.
 */
using System;
using System.Globalization;
using StandIn;

public static class Program
{
    public static void Main()
    {
        Player.Start();
        string line;
        while (!Player.Quitting && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
        UnityEngine.Application.Quit();
    }

    /// <summary>Carries out one command line.</summary>
    public static void Run(string line)
    {
        var words = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        Console.WriteLine("> " + string.Join(" ", words));
        switch (words[0])
        {
            case "tap":
                if (!Player.Tap(words[1])) Console.WriteLine("nothing to tap named " + words[1]);
                break;
            case "send":
                object value = words.Length > 3 ? (object)float.Parse(words[3], CultureInfo.InvariantCulture) : null;
                if (!Player.Send(words[1], words[2], value)) Console.WriteLine("no active object named " + words[1]);
                break;
            case "key":
                Player.Key(words[1]);
                break;
            case "wait":
                Player.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "pause":
                Player.Pause(true);
                break;
            case "resume":
                Player.Pause(false);
                break;
            case "look":
                Player.Look().ForEach(Console.WriteLine);
                break;
            case "quit":
                UnityEngine.Application.Quit();
                break;
            default:
                Console.WriteLine("unknown command " + words[0]);
                break;
        }
    }
}
