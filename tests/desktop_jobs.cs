/*
 * Tests that drive the program as a user would, through the typed commands click, type, wait and
 * show, and then check the box's GameObjects, the controls of the last frame, and the files
 * written under the data folder. Each test starts a fresh program, optionally with a setup that
 * changes the box before the first frame. Passing an earlier program's data folder starts again on
 * the state that its quit saved. Parts run inside program.in_german must give the same numbers on
 * a system with a decimal comma.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

public class desktop_jobs
{
    /// <summary>
    /// Reads the mesh that scene.quad gives every GameObject; the cast throws for an object without
    /// a MeshFilter.
    /// </summary>
    private static Vector3[] vertices(GameObject o) { return ((MeshFilter)o.GetComponent(typeof(MeshFilter))).mesh.vertices; }

    private static Vector2[] uvs(GameObject o) { return ((MeshFilter)o.GetComponent(typeof(MeshFilter))).mesh.uv; }

    /// <summary>
    /// A PNG starts with an 8-byte signature and the IHDR chunk's 4-byte length and 4-byte type, so
    /// bytes 16 to 19 hold the image width as a big-endian integer.
    /// </summary>
    private static int png_width(string file) { byte[] b = File.ReadAllBytes(file); return (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19]; }

    private static XmlDocument svg(string file)
    {
        var doc = new XmlDocument();
        // Ignoring the DTD lets a DOCTYPE in the SVG load; XmlReader's default setting, Prohibit,
        // would throw on it.
        using (var reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
            doc.Load(reader);
        return doc;
    }

    [Fact]
    public void start_shows_the_default_state_and_quit_keeps_it_for_the_next_start()
    {
        // The 0.1 seconds of frames let the start settle before show lists the controls.
        var p = new program().run("wait 0.1", "show");
        Assert.True(p.shows("Text", "Sie verwenden eine eingeschränkte Testversion."));
        Assert.True(p.shows("Text", "Breite: 780mm Höhe: 1000mm Tiefe: 300mm"));
        Assert.True(p.box.__box_front_obj.renderer.enabled);
        Assert.Equal(48, p.box.__box_top_obj.renderer.material.mainTexture.height);
        p.run("click Breit");
        p.quit();
        Assert.Equal("4012", File.ReadLines(p.state_file).First());
        // The same data folder makes this start read the state that quit saved, so the width set
        // by Breit, 1110 mm, comes back.
        var again = new program(p.data).run("show");
        Assert.True(again.shows("Text", "Breite: 1110mm Höhe: 1000mm Tiefe: 300mm"));
        // the shipped state's name size, 0.6, on a system with a decimal comma
        program.in_german(() => Assert.Equal(0.6f, new program().run("show").box.__designer_text_obj.transform.localScale.x, 3));
    }

    [Fact]
    public void a_trial_shows_its_days_and_once_over_only_the_trial_window_and_saves_nothing()
    {
        // The setup gets the box before the first frame, so TRIAL_VERSION is already set when the
        // first window is drawn.
        var running = new program(setup: b => b.TRIAL_VERSION = true).run("show");
        Assert.True(running.shows_text_with("Diese läuft noch"));
        var over = new program(setup: b =>
        {
            b.TRIAL_VERSION = true;
            // Stores a moment two days back, as DateTime.ToBinary text, under this PlayerPrefs
            // key; with it the test expects only the trial window.
            PlayerPrefs.SetString("70vs2f42CHMAbxmCFEig", DateTime.Now.AddDays(-2).ToBinary().ToString());
        }).run("show");
        Assert.True(over.shows("Fenster", "Silly Coat - 3D Vorschau"));
        Assert.False(over.shows("Text", "Box Maße anpassen"));
        over.run("click Beenden");
        Assert.True(Engine.quit_requested);
        over.quit();
        // An expired trial writes no state file on quit.
        Assert.False(File.Exists(over.state_file));
    }

    [Fact]
    public void test_version_presets_and_the_base_toggle_resize_the_box()
    {
        var p = new program().run("click Schmal", "show");
        Vector3 size = p.box.__box_obj.transform.localScale;
        // The scale is the size in metres: the Schmal preset gives 480 by 1000 by 300 mm.
        Assert.Equal((0.48f, 1f, 0.3f), (size.x, size.y, size.z));
        Assert.Equal(1f, p.box.__box_obj.transform.localPosition.y, 3);
        p.run("click Sockel zeigen", "show");
        // Showing the base lifts the box by 0.1, as a front-left base height of 150 lifts it by
        // 0.15 further down.
        Assert.Equal(1.1f, p.box.__box_obj.transform.localPosition.y, 3);
        Assert.True(p.shows("Knopf", "Kein Sockel"));
    }

    [Fact]
    public void full_version_sizes_take_a_decimal_comma_and_resize_the_box()
    {
        var p = new program(setup: program.full_version).run("type Kastenbreite 1234,5", "show");
        // The comma is kept as a point in the field, and 1234.5 mm becomes a scale of 1.2345.
        Assert.Equal("1234.5", p.field("Kastenbreite"));
        Assert.Equal(1.2345f, p.box.__box_obj.transform.localScale.x, 4);
        program.in_german(() =>
        {
            var german = new program(setup: program.full_version).run("type Kastenbreite 1234,5");
            Assert.Equal(1.2345f, german.box.__box_obj.transform.localScale.x, 4);
        });
    }

    [Fact]
    public void pultdach_takes_height_and_lengths_from_depth_and_angle_and_builds_the_roof()
    {
        var p = new program(setup: program.full_version).run("click Dach", "click Pultdach", "show");
        // a depth of 420 less the 20 of the top strip, at 35 degrees
        Assert.Equal(280.084, double.Parse(box_script._roof_height), 2);
        // 280.084 is 400 times tan 35°, and the front length 488.31 is 400 divided by cos 35°; the
        // back of a Pultdach is as long as the roof is high.
        Assert.Equal(box_script._roof_height, box_script._roof_length_back);
        Assert.Equal(488.31, double.Parse(box_script._roof_length_front), 1);
        Assert.True(p.box.__box_roof_front_obj.renderer.enabled);
        // 280 mm of roof height gives a scale of 0.28.
        Assert.Equal(0.28f, p.box.__box_roof_obj.transform.localScale.y, 2);
        // The strip's 20 mm, as a share of the 420 mm depth, moves this vertex in from -1.
        Assert.Equal(-1f + 0.02f / 0.42f, vertices(p.box.__box_roof_front_obj)[3].z, 3);
        p.run("click Kein Dach", "show");
        Assert.False(p.box.__box_roof_front_obj.renderer.enabled);

        // the roof tab opens the window with the current roof; close closes it, and the tab opens it again
        p.to_3d_view().run("click Pultdach", "click btn_close", "click reiter_dach", "show");
        Assert.True(p.shows("Text", "Pultdach"));
        p.run("click btn_close", "show");
        Assert.False(p.shows("Fenster", "Dach"));
        p.run("click reiter_dach", "show");
        Assert.True(p.shows("Fenster", "Dach"));

        // In the test version the roof tab opens no window, and the roof type stays none.
        var test = new program().to_3d_view().run("click reiter_dach", "show");
        Assert.False(test.shows("Fenster", "Dach"));
        Assert.Equal(box_script.ROOF_STYLE_NONE, box_script._roof_type);
    }

    [Fact]
    public void a_picture_typed_or_chosen_lands_on_its_face_a_wrong_file_is_marked_and_the_whole_layout_sets_the_uvs()
    {
        // The note.txt file is no picture and missing.jpg does not exist, so both fields are
        // expected to be marked.
        var p = new program(setup: program.full_version);
        string text = Path.Combine(p.data, "note.txt");
        File.WriteAllText(text, "no picture");
        File.Copy(program.picture, Path.Combine(p.data, "chosen.png"));
        p.run("click Bilder", "type \"Bild Vorne\" " + program.picture, "type \"Bild Hinten\" " + text,
            "type \"Bild Links\" " + Path.Combine(p.data, "missing.jpg"), "wait 0.1", "show");
        // 16 is the test picture's width, so the loaded picture, not a blank, is on the face.
        Assert.Equal(16, p.box.__box_front_obj.renderer.material.mainTexture.width);
        Assert.False(p.control("Feld", "Bild Vorne").marked);
        Assert.True(p.control("Feld", "Bild Hinten").marked);
        Assert.True(p.control("Feld", "Bild Links").marked);
        // With no start folder the chooser opens the data folder, Application.dataPath, which is
        // why chosen.png was copied there.
        p.run("click Bild Rechts/Durchsuchen", "show", "click chosen.png", "click Öffnen", "wait 0.1", "show");
        Assert.Equal(Path.Combine(p.data, "chosen.png"), p.field("Bild Rechts"));
        Assert.Equal(16, p.box.__box_right_obj.renderer.material.mainTexture.width);
        p.run("click Ganzes Layout", "show");
        // the front starts after the side overlap and the right side: (100 + 420) of 1000 + 2 * 420 + 2 * 100
        Assert.Equal(520f / 2040f, uvs(p.box.__box_front_obj)[1].x, 4);
    }

    [Fact]
    public void the_pattern_button_unfolds_the_box_for_each_roof_style_with_its_area_and_folds_it_back()
    {
        var p = new program().run("click Schnittmuster", "show");
        Assert.True(Camera.main.orthographic);
        Assert.True(p.box.__pattern_texts_obj.renderer.enabled);
        Assert.True(p.shows("Text", "Fläche des Verteilerkastens - Kein Dach:"));
        // 2 * 780 * 1000 + 780 * 420 + 2 * (300 * 1000 + 300 * 420 + 100 * 1000)
        Assert.True(p.shows("Text", "Gesamte Fläche 2939600"));
        // A second click folds the pattern back: the camera leaves orthographic mode and the area
        // window and texts go.
        p.run("click Schnittmuster", "show");
        Assert.False(Camera.main.orthographic);
        Assert.False(p.shows("Fenster", "Fläche"));
        Assert.False(p.box.__pattern_texts_obj.renderer.enabled);

        var tri = new program(setup: program.full_version);
        // The static roof type is set after setup and before the click, so the pattern is built
        // for a Spitzdach.
        box_script._roof_type = box_script.ROOF_STYLE_TRI;
        tri.run("click Schnittmuster", "show");
        Assert.True(tri.shows("Text", "Fläche des Verteilerkastens -Spitzdach:"));
        Assert.True(tri.box.__box_roof_front_pattern.renderer.enabled);
        // A Spitzdach shows the front roof pattern but no top piece, while the Pultdach below
        // shows the top piece.
        Assert.False(tri.box.__box_roof_top_pattern.renderer.enabled);

        var pult = new program(setup: program.full_version).run("click Dach", "click Pultdach", "click Schnittmuster", "show");
        Assert.True(pult.shows("Text", "Fläche des Verteilerkastens -Gebrochenes Dach:"));
        Assert.True(pult.box.__box_roof_top_pattern.renderer.enabled);
    }

    [Fact]
    public void screenshot_large_screenshot_and_sewing_pattern_for_each_roof_style()
    {
        var test = new program().to_3d_view().to_screenshot_window().run("click Dateiname/btn_save");
        string shot = Path.Combine(test.data, "Resources", "screenshot.jpg");
        // The plain screenshot is the screen's width.
        Assert.Equal(Screen.width, png_width(shot));

        // on a system with a decimal comma, the pattern's numbers keep their points
        program.in_german(() =>
        {
            var p = new program(setup: program.full_version).to_3d_view().run("type Kastenbreite 1200").to_screenshot_window().run(
                "click Sehr großen Screenshot erstellen", "click Optionen/btn_save");
            string folder = Path.Combine(p.data, "Resources");
            // The large screenshot is four times the screen's width.
            Assert.Equal(4 * Screen.width, png_width(Path.Combine(folder, "screenshot.png")));
            p.run("click Schnittmuster Vektor Grafik erstellen", "click Optionen/btn_save");
            string file = Path.Combine(folder, "screenshot.svg");
            // (2 * 1200 + 2 * 100) mm, in cm
            Assert.Equal("260mm", svg(file).DocumentElement.GetAttribute("width"));
            // The stroke width keeps its point under the decimal-comma culture.
            Assert.Contains("stroke-width=\"0.1\"", File.ReadAllText(file));
            // Each roof style keeps the canvas width and adds its own pieces, such as "Dach
            // hinten" for the Spitzdach and "Steg oben" for the Pultdach.
            box_script._roof_type = box_script.ROOF_STYLE_TRI;
            p.run("click Optionen/btn_save");
            Assert.Equal("260mm", svg(file).DocumentElement.GetAttribute("width"));
            Assert.Contains("Dach hinten", File.ReadAllText(file));
            Assert.Contains("stroke-width=\"0.1\"", File.ReadAllText(file));
            p.run("click reiter_dach", "click Pultdach", "click Optionen/btn_save");
            Assert.Equal("260mm", svg(file).DocumentElement.GetAttribute("width"));
            Assert.Contains("Steg oben", File.ReadAllText(file));
            Assert.Contains("stroke-width=\"0.1\"", File.ReadAllText(file));

            // a deep box: the canvas holds both sides, (1200 + 2 * 700 + 2 * 100) mm in cm and the 10 at each edge
            p.run("type \"Seitentiefe des Kastens\" 700");
            foreach (int style in new[] { box_script.ROOF_STYLE_NONE, box_script.ROOF_STYLE_TRI, box_script.ROOF_STYLE_BOX })
            {
                box_script._roof_type = style;
                p.run("click Optionen/btn_save");
                Assert.Equal("300mm", svg(file).DocumentElement.GetAttribute("width"));
            }
            // a roof whose back is longer than its height: the cut goes round the side flap, and the
            // dashed guide of each gable or flap runs parallel to its sloped edge
            box_script._roof_length_back = "400";
            p.run("click Optionen/btn_save");
            XmlDocument pattern = svg(file);
            // The flap is the first lightcoral rect, and the cut is the first child of the first
            // group; the cut must pass through the flap's top-left corner within 0.01.
            XmlElement flap = pattern.GetElementsByTagName("rect").Cast<XmlElement>().First(e => e.GetAttribute("fill") == "lightcoral");
            XmlElement cut = (XmlElement)pattern.GetElementsByTagName("g")[0].FirstChild;
            Assert.Contains(points(cut), q => Math.Abs(q[0] - number(flap, "x")) < 0.01 && Math.Abs(q[1] - number(flap, "y")) < 0.01);
            guide_parallel(pattern);
            box_script._roof_type = box_script.ROOF_STYLE_TRI;
            p.run("click Optionen/btn_save");
            guide_parallel(svg(file));
        });
    }

    private static float number(XmlElement e, string attribute) { return float.Parse(e.GetAttribute(attribute), CultureInfo.InvariantCulture); }

    /// <summary>
    /// Expects the points attribute as "x y" pairs parted by commas, with single spaces; other
    /// spacing makes float.Parse throw a FormatException.
    /// </summary>
    private static float[][] points(XmlElement e)
    {
        return e.GetAttribute("points").Split(',').Select(q => q.Trim().Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
    }

    private static void guide_parallel(XmlDocument pattern)
    {
        var polygons = pattern.GetElementsByTagName("polygon").Cast<XmlElement>();
        float[][] edge = points(polygons.First(e => e.GetAttribute("fill") == "firebrick"));
        float[][] guide = points(polygons.First(e => e.GetAttribute("style").StartsWith("stroke-dasharray: 0.5")));
        // Compares dx/dy of the first edge of the first firebrick polygon with that of the first
        // dashed polygon, to three places, so both lines have the same slope.
        Assert.Equal((edge[1][0] - edge[0][0]) / (edge[1][1] - edge[0][1]), (guide[1][0] - guide[0][0]) / (guide[1][1] - guide[0][1]), 3);
    }

    [Fact]
    public void dimensions_saved_to_a_box_file_load_back_and_a_file_of_another_version_warns()
    {
        var p = new program(setup: program.full_version).run("click Maße speichern", "click Durchsuchen", "click Auswählen",
            "type Dateiname kasten", "click Dateiname/btn_save");
        string file = Path.Combine(p.data, "Resources", "kasten.box");
        // The saved file holds the height, 1000, on a line of its own.
        Assert.Contains("1000", File.ReadAllLines(file));
        // The width is changed to 1500 before loading, so getting 1000 back proves the load. The
        // 1.1 seconds of frames give the load time to finish.
        p.run("type Kastenbreite 1500", "click Maße laden", "click Resources/", "click kasten.box", "click Öffnen", "wait 1.1", "show");
        Assert.Equal("1000", p.field("Kastenbreite"));
        Assert.False(p.shows("Fenster", "Hinweis"));
        // A file whose only line is 3999 counts as another version and brings up the Hinweis
        // window.
        File.WriteAllText(Path.Combine(p.data, "Resources", "alt.box"), "3999\n");
        p.run("click Maße laden", "click Resources/", "click alt.box", "click Öffnen", "wait 1.1", "show");
        Assert.True(p.shows("Fenster", "Hinweis"));

        // The mobile load button opens the same "Maße laden" window.
        var hd = new program().to_3d_view().run("click reiter_hd", "click mobile_load", "show");
        Assert.True(hd.shows("Fenster", "Maße laden"));
    }

    [Fact]
    public void info_window_and_reset_deletes_the_state_and_quitting_then_writes_none()
    {
        var first = new program(setup: program.full_version);
        first.quit();
        // Quitting a full version writes its state here, under Resources in the data folder.
        string state = Path.Combine(first.data, "Resources", ".prefs_shop_viewer");
        Assert.True(File.Exists(state));
        var p = new program(first.data, program.full_version).run("click btn_info", "show");
        Assert.True(p.shows_text_with("Shop Version V1.2"));
        p.run("click Programm zurücksetzen");
        // The reset removes the state at once, and the later quit does not write it again.
        Assert.False(File.Exists(state));
        p.quit();
        Assert.False(File.Exists(state));
    }

    [Fact]
    public void menu_toggle_hides_the_main_window_and_drehen_turns_the_box()
    {
        var p = new program().run("click Menü ausblenden", "show");
        Assert.False(p.shows("Text", "Box Maße anpassen"));
        Assert.True(p.shows("Schalter", "Menü einblenden"));
        // The wait runs frames in steps of Time.deltaTime until one second has passed.
        p.run("click Drehen", "wait 1");
        // 10 degrees a second
        Assert.Equal(10f, p.box.__box_obj.transform.localEulerAngles.y, 0);
        // The turntable turns with the box.
        Assert.Equal(10f, GameObject.Find("Drehteller").transform.localEulerAngles.y, 0);
    }

    [Fact]
    public void heights_window_saves_the_base_heights_and_settings_change_the_overlaps_of_the_pattern()
    {
        var p = new program(setup: program.full_version).run("click Sockelhöhen", "show");
        Assert.Equal("0", p.field("Vorne links"));
        p.run("type \"Vorne links\" 150", "click Speichern", "show");
        Assert.Equal("150", box_script._box_pattern_special_height_front_left);
        Assert.Equal(1.15f, p.box.__box_obj.transform.localPosition.y, 3);
        Assert.False(p.shows("Fenster", "Sockelhöhen"));
        // Closing the settings window keeps the overlap typed before it.
        p.run("click Einstellungen", "type \"Überlappung Seiten\" 150", "click Überlappung oben/btn_close", "show");
        Assert.False(p.shows("Fenster", "Einstellungen"));
        p.to_3d_view().to_screenshot_window().run(
            "click Schnittmuster Vektor Grafik erstellen", "click Optionen/btn_save");
        // (1000 + 2 * 420 + 2 * 150) mm, in cm, and 10 at each edge
        Assert.Equal("234mm", svg(Path.Combine(p.data, "Resources", "screenshot.svg")).DocumentElement.GetAttribute("width"));
    }

    [Fact]
    public void pattern_parameters_are_saved()
    {
        var p = new program().to_3d_view().run("click reiter_schnitt", "show");
        // 50 and 15 are the defaults that the pattern tab shows first.
        Assert.Equal("50", p.field("Breite"));
        Assert.Equal("15", p.field("Abstand seite"));
        // btn_save takes the typed 60; btn_close then closes the window.
        p.run("type Breite 60", "click Abstand seite/btn_save", "click Abstand seite/btn_close", "show");
        Assert.Equal("60", p.box.__pattern_klettband_size);
        Assert.False(p.shows("Fenster", "Schnittmuster"));
        // Vektorgrafik hands over to the screenshot window and its close hands back; photo mode hides the window
        p.run("click reiter_schnitt", "click Vektorgrafik", "show");
        Assert.False(p.shows("Fenster", "Schnittmuster"));
        // Closing the screenshot window hands back to the pattern window, but photo mode hides it
        // until the camera tab is clicked again.
        p.run("click Dateiname/btn_close", "click reiter_cam", "show");
        Assert.False(p.shows("Fenster", "Schnittmuster"));
        p.run("click reiter_cam", "show");
        Assert.True(p.shows("Fenster", "Schnittmuster"));
        p.quit();
        string[] state = File.ReadAllLines(p.state_file);
        Assert.Equal(new[] { "60", "15", "10", "100", "100", "15" }, state.Skip(42).Take(6));
    }
}
