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

    public static string Run(string commands, int seed = 1)
    {
        Host.Reset();
        for (int i = 0; i < fields.Length; i++)
        {
            fields[i].SetValue(null, fresh[i]);
        }
        UnityEngine.Random.seed = seed;
        StringWriter output = new StringWriter();
        Program.Run(new StringReader(commands), output, null);
        return output.ToString();
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < seconds * 50; i++)
        {
            Host.Frame();
        }
    }

    //the active objects whose names start so, as look prints them
    public static string[] Objects(string name)
    {
        StringWriter output = new StringWriter();
        Host.output = output;
        Host.Look();
        return output.ToString().Split('\n').Where(l => l.StartsWith("  " + name)).ToArray();
    }

    //the scenes loaded and the scene names that look printed, without the objects
    public static string Scenes(string output)
    {
        return string.Join("|", output.Split('\n').Select(l => l.TrimEnd()).Where(l => l != "" && !l.StartsWith(" ")));
    }
}
