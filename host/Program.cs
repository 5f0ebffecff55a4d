using System;
using System.IO;
using UnityEngine;

// Starts Silly Coat 3D as Unity would: builds the scene, runs the player loop, and takes one typed
// command a frame from standard input. The data folder is the first argument, else the setting
// SILLYCOAT_DATA, else the data folder beside the program.
public static class Program
{
    public static int Main(string[] args)
    {
        string data = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SILLYCOAT_DATA");
        scene.build(Path.GetFullPath(data ?? Path.Combine(AppContext.BaseDirectory, "data")));
        Engine.start();
        string line;
        while (!Engine.quit_requested && (line = Console.ReadLine()) != null)
            player.command(line);
        Engine.quit();
        return 0;
    }
}

// The typed commands: click <name>, type <name> <text> (a name with spaces in quotes), show,
// wait <seconds>, quit.
public static class player
{
    public static void command(string line)
    {
        line = line.Trim();
        int space = line.IndexOf(' ');
        string verb = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
        switch (verb)
        {
            case "":
                return;
            case "click":
                GUI.click(rest.Trim('"'));
                frame(rest.Trim('"'));
                return;
            case "type":
                int end = rest.StartsWith("\"") ? rest.IndexOf('"', 1) : rest.IndexOf(' ');
                string name = end < 0 ? rest.Trim('"') : rest.Substring(0, end).Trim('"');
                GUI.type(name, end < 0 ? string.Empty : rest.Substring(end + 1).TrimStart());
                frame(name);
                return;
            case "show":
                frame(null);
                foreach (gui_control c in GUI.frame_controls)
                    Console.WriteLine(c.kind == "Fenster" || c.window == string.Empty ? c.ToString() : "  " + c);
                return;
            case "wait":
                float seconds;
                float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds);
                for (float t = 0; t < seconds && !Engine.quit_requested; t += Time.deltaTime) Engine.frame();
                return;
            case "quit":
                Application.Quit();
                return;
            default:
                Console.WriteLine("Unbekannter Befehl: " + verb + " (click, type, show, wait, quit)");
                return;
        }
    }

    private static void frame(string name)
    {
        Engine.frame();
        if (name != null && GUI.missed != null)
            Console.WriteLine("Kein Steuerelement \"" + name + "\" in diesem Bild.");
    }
}
