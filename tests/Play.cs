using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//runs the player on typed commands from a fresh engine and game state
static class Play
{
    //the game's static state as it was before any game ran
    static readonly FieldInfo[] fields = typeof(DetailsManager).GetFields();
    static readonly object[] fresh = fields.Select(f => f.GetValue(null)).ToArray();

    public static string Run(string commands, string prefsFile = null)
    {
        Host.Reset();
        for (int i = 0; i < fields.Length; i++)
        {
            fields[i].SetValue(null, fresh[i]);
        }
        UnityEngine.Random.seed = 1;
        Program.Run(new StringReader(commands), new StringWriter(), prefsFile);
        return Host.output.ToString();
    }

    //goes on with the same game
    public static string More(string commands)
    {
        Program.Commands(new StringReader(commands));
        return Host.output.ToString();
    }

    //the active objects whose names start so, as look prints them
    public static string[] Objects(string name)
    {
        TextWriter output = Host.output;
        Host.output = new StringWriter();
        Host.Look();
        string[] lines = Host.output.ToString().Split('\n').Where(l => l.StartsWith("  " + name)).ToArray();
        Host.output = output;
        return lines;
    }

    //the scenes loaded and the scene names that look printed, without the objects
    public static string Scenes(string output)
    {
        return string.Join("|", output.Split('\n').Select(l => l.TrimEnd()).Where(l => l != "" && !l.StartsWith(" ")));
    }
}
