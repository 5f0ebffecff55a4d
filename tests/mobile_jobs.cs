/*
 * Each test drives the program as a user would, through the program helper: it types commands
 * (type, click, wait, show), then checks which controls the last shown frame has and what its
 * fields hold. Outside inputs are environment variables set before a program starts and cleared in
 * finally: a portal folder given as a file URL, a geocoder address and a GPS position. These
 * variables are process-wide, and program resets the box_script statics on each start, so the
 * assembly runs tests one at a time.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

public class mobile_jobs
{
    [Fact]
    public void ids_typed_and_id_lists_loaded_from_the_portal_and_listed_a_failed_load_keeps_the_old_list()
    {
        // The portal is a plain temp folder holding the area and customer ID lists as XML files,
        // reached through a file URL.
        string portal = program.new_folder();
        File.WriteAllText(Path.Combine(portal, "GebietIDs.xml"),
            "<?xml version=\"1.0\"?><gebiete><gebiet><id>101</id><name>Nord</name></gebiet><gebiet><id>102</id><name>Süd</name></gebiet></gebiete>");
        File.WriteAllText(Path.Combine(portal, "KundenIDs.xml"), "<kunden><kunde><id>7</id><name>Stadtwerke</name></kunde></kunden>");
        Environment.SetEnvironmentVariable("SILLYCOAT_PORTAL", "file://" + portal + "/");
        try
        {
            // No reload has run yet, so the list window only shows its no-data notice.
            var p = new program().run("type \"ID Gebiet aus Portal\" 12", "click img_liste_IDs", "show");
            Assert.True(p.shows_text_with("Noch sind keine Daten vorhanden"));
            p.run("click btn_reload", "wait 0.1", "show");
            Assert.True(p.shows("Text", "102"));
            Assert.True(p.shows("Text", "Süd"));
            // img_liste_IDs#2 is the second list button; reloading it shows the customer list, so
            // Stadtwerke appears.
            p.run("click btn_quit", "click img_liste_IDs#2", "click btn_reload", "wait 0.1", "show");
            Assert.True(p.shows("Text", "Stadtwerke"));
            p.run("click btn_quit", "show");
            // Viewing and closing the lists leaves the typed area ID 12 in its field.
            Assert.Equal("12", p.field("ID Gebiet aus Portal"));

            File.Delete(Path.Combine(portal, "GebietIDs.xml"));
            // With GebietIDs.xml gone the reload fails, and the list loaded earlier, with Nord, is
            // still shown.
            p.run("click img_liste_IDs", "click btn_reload", "wait 0.1", "show");
            Assert.True(p.shows("Text", "Nord"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("SILLYCOAT_PORTAL", null);
        }
    }

    [Fact]
    public void cabinet_form_needs_street_place_and_number_gps_fills_the_address_from_the_position_or_marks_it_back_and_next()
    {
        var p = new program().run("type \"ID Gebiet aus Portal\" 12", "type \"ID Kunde aus Portal\" 34", "click dialog_next",
            "type Ort: Berlin", "type Straße: Hauptstr", "show");
        // Place and street are filled but the house number is not, so the next button is absent.
        Assert.False(p.shows("Knopf", "dialog_next"));
        p.run("click GPS", "type Haus-Nr.: 5", "show");
        // With no SILLYCOAT_GPS set, GPS writes gps.msg_ERROR over the typed place and street, and
        // next stays hidden even after a number is typed.
        Assert.Equal(gps.msg_ERROR, p.field("Ort:"));
        Assert.Equal(gps.msg_ERROR, p.field("Straße:"));
        Assert.False(p.shows("Knopf", "dialog_next"));
        p.run("click dialog_back", "show");
        Assert.True(p.shows("Fenster", "Start"));
        p.run("click dialog_next", "type Ort: Berlin", "type Straße: Hauptstr", "click dialog_next", "show");
        // The data folder name joins area ID 12 and customer ID 34.
        Assert.True(Directory.Exists(Path.Combine(p.data, "Gbt12__Kd34")));
        Assert.True(p.shows("Knopf", "reiter_box"));
        Assert.True(p.shows("Text", "GebietsID: 12             KundenID: 34"));

        // with a position, the address lookup fills place, street and postcode; the user types the number
        var port = new TcpListener(IPAddress.Loopback, 0);
        // Port 0 makes the system pick a free port; the listener is stopped so geocoder.serve can
        // bind that port.
        port.Start();
        string address = "http://localhost:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
        port.Stop();
        HttpListener lookup = geocoder.serve(address);
        Environment.SetEnvironmentVariable("SILLYCOAT_GEOCODER", address);
        Environment.SetEnvironmentVariable("SILLYCOAT_GPS", "53.55,9.99");
        try
        {
            // The same steps run for both positions; the wait gives the address lookup time to
            // answer.
            string[] to_gps = { "type \"ID Gebiet aus Portal\" 12", "type \"ID Kunde aus Portal\" 34", "click dialog_next", "click GPS", "wait 0.1", "show" };
            var gps = new program().run(to_gps);
            Assert.Equal(("Hamburg", "Rathausmarkt", "20095"), (gps.field("Ort:"), gps.field("Straße:"), gps.field("PLZ:")));
            Assert.False(gps.shows("Knopf", "dialog_next"));
            gps.run("type Haus-Nr.: 1", "show");
            Assert.True(gps.shows("Knopf", "dialog_next"));
            // A new program started with another position gets that position's address.
            Environment.SetEnvironmentVariable("SILLYCOAT_GPS", "48.14,11.58");
            var other = new program().run(to_gps);
            Assert.Equal(("München", "Marienplatz", "80331"), (other.field("Ort:"), other.field("Straße:"), other.field("PLZ:")));
        }
        finally
        {
            lookup.Stop();
            Environment.SetEnvironmentVariable("SILLYCOAT_GEOCODER", null);
            Environment.SetEnvironmentVariable("SILLYCOAT_GPS", null);
        }
    }

    [Fact]
    public void export_writes_the_viewer_folder_and_the_viewer_started_on_it_shows_the_box()
    {
        // The left picture is copied under a new name, so the export's left.png can only come from
        // it.
        string export = program.new_folder(), left = Path.Combine(program.new_folder(), "left.png");
        File.Copy(program.picture, left);
        // a whole layout picture, 32 wide, that covers every face as it does in the designer
        byte[] png = File.ReadAllBytes(program.picture);
        // In a PNG, byte 19 is the lowest byte of the big-endian width in the IHDR header, so the
        // copy states a width ending in 32.
        png[19] = 32;
        string whole = Path.Combine(Path.GetDirectoryName(left), "whole.png");
        File.WriteAllBytes(whole, png);
        // Bild Hinten names a file that does not exist; the export still writes the four files
        // checked below.
        var p = new program(setup: program.full_version).run("type Kastenbreite 1110", "type \"Kastenhöhe ohne Sockel\" 1000",
            "type \"Seitentiefe des Kastens\" 300", "click Bilder", "type \"Bild Vorne\" " + program.picture,
            "type \"Bild Hinten\" " + Path.Combine(export, "gone.png"), "type \"Bild Links\" " + left,
            "click Exportieren", "type \"Exportieren in Ordner\" " + export, "click Exportieren in Ordner/Exportieren");
        Assert.True(File.Exists(Path.Combine(export, "Resources", ".info")));
        Assert.True(File.Exists(Path.Combine(export, "Resources", ".prefs_shop_viewer_default")));
        Assert.True(File.Exists(Path.Combine(export, "Resources", "picture.png")));
        Assert.True(File.Exists(Path.Combine(export, "Resources", "left.png")));

        // Given a folder, program runs on it directly instead of on a copy of the data folder.
        var viewer = new program(export).run("wait 0.1", "show");
        Assert.True(viewer.shows("Text", "Breite: 1110mm Höhe: 1000mm Tiefe: 300mm"));
        Assert.Equal(16, viewer.box.__box_front_obj.renderer.material.mainTexture.width);
        Assert.Equal(16, viewer.box.__box_left_obj.renderer.material.mainTexture.width);

        string whole_export = program.new_folder();
        var designer = new program(setup: program.full_version).run("click Bilder", "type \"Bild Vorne\" " + left,
            "click Ganzes Layout", "type \"Ganzes Schnittmuster\" " + whole, "wait 0.1",
            "click Exportieren", "type \"Exportieren in Ordner\" " + whole_export, "click Exportieren in Ordner/Exportieren");
        // The whole layout picture replaces the per-face one: the front texture is 32 wide
        // although Bild Vorne was the 16-wide left picture.
        Assert.Equal(32, designer.box.__box_front_obj.renderer.material.mainTexture.width);
        var whole_viewer = new program(whole_export).run("wait 0.1");
        Assert.Equal(32, whole_viewer.box.__box_front_obj.renderer.material.mainTexture.width);
        // The roof face gets the same 32-wide texture, since the whole layout covers every face.
        Assert.Equal(32, whole_viewer.box.__box_roof_left_obj.renderer.material.mainTexture.width);
    }

    [Fact]
    public void photo_mode_takes_and_saves_numbered_photos_in_the_customer_folder_with_a_notice()
    {
        // Photo names join area, customer, street, house number from to_3d_view and a counter
        // starting at 0.
        var p = new program().to_3d_view().run("click reiter_cam", "click btn_foto_schiessen", "click btn_foto_speichern", "wait 1.1", "show");
        Assert.True(p.shows("Text", "info_foto_saved"));
        string folder = Path.Combine(p.data, "Gbt12__Kd34");
        Assert.True(File.Exists(Path.Combine(folder, "Gbt12__Kd34__Hauptstr__5__0.png")));
        // The second photo takes counter 1; after 2.1 seconds the saved notice is gone, while
        // after 1.1 seconds it was still shown.
        p.run("wait 1", "click btn_foto_schiessen", "click btn_foto_speichern", "wait 2.1", "show");
        Assert.True(File.Exists(Path.Combine(folder, "Gbt12__Kd34__Hauptstr__5__1.png")));
        Assert.False(p.shows("Text", "info_foto_saved"));
    }
}
