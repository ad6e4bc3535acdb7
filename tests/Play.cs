using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's world is static: the tests play one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the host's commands. Each command is handed over after the one before it
// has run, so a script can read the game on its way (the layout that scene 1 picked, a counter).
static class Play
{
    public static string Run(IEnumerable<string> commands)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            Program.Run(new Lines(commands.GetEnumerator()));
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static string Run(params string[] commands)
    {
        return Run((IEnumerable<string>)commands);
    }

    // What `show NAME` prints now.
    public static string Shown(string name)
    {
        return Engine.Show(Engine.Named(name));
    }

    // Layouts 1 to 4 label the baskets and boxes with labels 0 and 2, 1 and 3, 4 and 6, 5 and 7.
    public static void ShowsLabels(int xt)
    {
        int first = new[] { 0, 1, 4, 5 }[xt - 1];
        Assert.Contains("sprite labels[" + first + "],", Shown("label1"));
        Assert.Contains("sprite labels[" + (first + 2) + "],", Shown("label2"));
    }

    public static Vector3 Position(string name)
    {
        return Engine.Named(name).transform.position;
    }

    class Lines : TextReader
    {
        readonly IEnumerator<string> commands;

        public Lines(IEnumerator<string> commands)
        {
            this.commands = commands;
        }

        public override string ReadLine()
        {
            return commands.MoveNext() ? commands.Current : null;
        }
    }
}
