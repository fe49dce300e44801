/*
 * Runs the player from typed commands. It points Host output at the given writer, opens the prefs
 * file and builds LogoScreen. After that, each input line sets one of the host's input hooks and
 * then advances one or more frames, so a click, key or typed text takes effect only in the frame
 * after it.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

//the host's part: builds the scenes, runs the frames and takes typed commands
public static class Program
{
    public static void Main(string[] args)
    {
        // With no argument, the prefs go to playerprefs.txt in the working directory.
        Run(Console.In, Console.Out, args.Length > 0 ? args[0] : "playerprefs.txt");
    }

    public static void Run(TextReader input, TextWriter output, string prefsFile)
    {
        Host.output = output;
        PlayerPrefs.Open(prefsFile);
        Scenes.Register();
        Host.Load("LogoScreen");
        Commands(input);
    }

    //one a line, until the end of the input or Application.Quit
    public static void Commands(TextReader input)
    {
        TextWriter output = Host.output;
        string line;
        while (!Host.quit && (line = input.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            string arg = words.Length > 1 ? words[1] : "";
            int frames = 1;
            switch (words[0])
            {
                case "click":
                    if (!Host.Click(arg))
                    {
                        output.WriteLine("nothing to click: " + arg);
                    }
                    break;
                case "key":
                    Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), arg));
                    break;
                case "type":
                    Host.Type(arg);
                    break;
                case "wait":
                    // A frame is 0.02 seconds, so wait 1.5 runs 75 frames, and wait 0 rounds to 0
                    // but still runs one frame.
                    frames = (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) * 50);
                    break;
                case "look":
                    Host.Look();
                    continue;
                case "":
                    continue;
                default:
                    output.WriteLine("unknown command: " + line);
                    continue;
            }
            //a scene that loads gets its first frame too
            for (int i = 0; (i < Math.Max(1, frames) || Host.loaded) && !Host.quit; i++)
            {
                Host.Frame();
            }
        }
    }
}
