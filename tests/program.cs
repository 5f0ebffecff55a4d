using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as a user does, on its own copy of the data folder (or on a given folder),
// through the scene that the host builds, and types commands into it.
public class program
{
    private static Dictionary<FieldInfo, object> statics;

    public readonly string data;
    public readonly box_script box;

    public program(string data_folder = null, Action<box_script> setup = null)
    {
        // Static fields keep their values within a process: each start begins with a new program's.
        statics = statics ?? typeof(box_script).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        // Only fields that can be set are kept, captured on the first start before any test
        // changed them.
        foreach (var s in statics) s.Key.SetValue(null, s.Value);
        data = data_folder ?? new_folder();
        // A given folder, such as an export, is used as it is, without the copy.
        if (data_folder == null) Utils.directory_copy(Path.Combine(AppContext.BaseDirectory, "data"), data);
        box = scene.build(data);
        // Setup runs after the scene is built and before the start, so flags like TEST_VERSION
        // hold from the first frame.
        setup?.Invoke(box);
        Engine.start();
    }

    public static string new_folder()
    {
        // A new folder for each start; none are removed.
        string folder = Path.Combine(Path.GetTempPath(), "sillycoat-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    public static string picture { get { return Path.Combine(AppContext.BaseDirectory, "picture.png"); } }

    // Runs the steps on a system whose numbers have a decimal comma, as a German one has.
    public static void in_german(Action steps)
    {
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        // The culture comes back even when an assertion throws.
        try { steps(); }
        finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
    }

    public program run(params string[] commands)
    {
        foreach (string c in commands)
        {
            player.command(c);
            // Any engine error fails the step at once.
            Assert.Empty(Engine.errors);
            // A click or type with no matching control fails; show and wait need none.
            Assert.True(c.StartsWith("show") || c.StartsWith("wait") || GUI.missed == null, "no control for: " + c);
        }
        return this;
    }

    public gui_control control(string kind, string name)
    {
        // Null when the frame has no such control; field then throws.
        return GUI.frame_controls.FirstOrDefault(c => c.kind == kind && c.name == name);
    }

    public bool shows(string kind, string name)
    {
        return control(kind, name) != null;
    }

    public bool shows_text_with(string part)
    {
        return GUI.frame_controls.Any(c => c.kind == "Text" && c.name.Contains(part));
    }

    public string field(string name)
    {
        return control("Feld", name).value;
    }

    public object get(string member)
    {
        return typeof(box_script).GetField(member, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(box);
    }

    public string state_file { get { return Path.Combine(data, "Resources", ".prefs_shop_viewer-testversion"); } }

    public void quit()
    {
        Engine.quit();
    }

    public static void full_version(box_script b)
    {
        b.TEST_VERSION = false;
    }

    // The mobile flow up to the 3D view: IDs, cabinet address, next.
    public program to_3d_view()
    {
        // These IDs give the folder Gbt12__Kd34 that the photo test reads.
        return run("type \"ID Gebiet aus Portal\" 12", "type \"ID Kunde aus Portal\" 34", "click dialog_next",
            "type Ort: Berlin", "type Straße: Hauptstr", "type Haus-Nr.: 5", "click dialog_next", "show");
    }

    // From the 3D view to the screenshot window, its folder chosen (the Resources folder, where the chooser starts).
    public program to_screenshot_window()
    {
        return run("click reiter_schnitt", "click Vektorgrafik", "click Durchsuchen", "click Auswählen");
    }
}
