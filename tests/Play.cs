using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//runs the player on typed commands from a fresh engine and game state
static class Play
{
    public static string Run(string commands, int seed = 1)
    {
        Host.Reset();
        typeof(DetailsManager).TypeInitializer.Invoke(null, null);
        UnityEngine.Random.seed = seed;
        StringWriter output = new StringWriter();
        Program.Run(new StringReader(commands), output, null);
        return output.ToString();
    }

    //the scenes loaded and the scene names that look printed, without the objects
    public static string Scenes(string output)
    {
        return string.Join("|", output.Split('\n').Select(l => l.TrimEnd()).Where(l => l != "" && !l.StartsWith(" ")));
    }
}
