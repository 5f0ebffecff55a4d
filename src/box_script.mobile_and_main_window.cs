/*
 * Immediate-mode Unity GUI callbacks for the partial box_script class, where each call both draws
 * its controls and reacts to clicks in that same call. Two ID windows load a locally stored XML
 * file on every call and list its entries as number and text rows, with a button that starts a
 * reload coroutine. A photo mode switches between taking a preview and saving it as a screenshot,
 * and a camera toggle saves and later restores which of five trigger flags was active. The GPS
 * window and the main dimensions window also live here; the main window normalizes edited size
 * strings and calls resize when any of them changed. All of these communicate only through shared
 * fields such as Startbild, Verteiler, foto_modus, preview and Kein_Screenshot.
 */
using System;
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

public partial class box_script : MonoBehaviour {
	
	public void ID_gebiet_window_func () {
		
		// The file is reloaded from disk on every GUI call. Setting XmlResolver to null before
		// Load stops the XmlDocument from resolving external DTDs or entities.
		if (System.IO.File.Exists (xml_speicherpfad + "GebietIDs.xml")) {
			localXmlGebiet.XmlResolver = null;
			localXmlGebiet.Load (xml_speicherpfad + "GebietIDs.xml");
			
			GUI.Label(new Rect (20,10,580,30), "Gebiet IDs", "label3");
 			string remote_ID_num;
			string remote_ID_data;
			
			// The scroll content height is 60 plus 20 per entry, while rows start at 15 and step
			// by 21. For example, 10 entries give a 260 px tall content area, and the last row
			// sits at y 204.
			scrollPosition = GUI.BeginScrollView (new Rect (10, 50, 580, 460), scrollPosition, new Rect (0, 0, 560, 60 + 20 * localXmlGebiet.LastChild.ChildNodes.Count));
			
			// Rows are drawn only when write_GebietID is set. The scroll view is still opened and
			// closed, so BeginScrollView and EndScrollView stay paired.
			if(write_GebietID)
				{for (int i = 0; localXmlGebiet.LastChild.ChildNodes.Count > i; i++) {
						// Each child of the document's last node must have at least two child
						// nodes: the first holds the ID number and the second holds its text.
						remote_ID_num = localXmlGebiet.LastChild.ChildNodes[i].ChildNodes[0].InnerText;
						remote_ID_data = localXmlGebiet.LastChild.ChildNodes[i].ChildNodes[1].InnerText;
						
						GUI.Label(new Rect (20, 15 + i * 21, 60,20), remote_ID_num);
						GUI.Label(new Rect (120, 15 + i * 21, 460,20), remote_ID_data);
						// The long underscore label sits 4 px below the row text and serves as a
						// row separator.
						GUI.Label(new Rect (20, 19 + i * 21, 540,20), "____________________________________________________________________________________________________");
				}
			}
			
            GUI.EndScrollView ();
			
      	} else {
			GUI.Label(new Rect (20,10,580,30), "Gebiet IDs", "label3");
			GUI.Label(new Rect (20,220,580,90), "Noch sind keine Daten vorhanden." + '\n' + "Bitte unten rechts auf den Button \"Aktualisieren\" drücken.", "label3");
		}
		
		
		// The click starts a download only while reload_GebietID is true. Clearing the flag stops
		// further clicks from starting more coroutines until other code sets it again.
		if (GUI.Button(new Rect (526,526,64,64), btn_reload, "label2")) if (reload_GebietID) {StartCoroutine(xml_ids.getXMLGebietID()); reload_GebietID = false;}
		
		// Closing this window hides it and goes back to the start screen.
		if (GUI.Button(new Rect (0,536,64,64), btn_quit, "label2")) {show_gebiet_ids = false; Startbild = true;}
	}
	
	
	
	public void ID_kunden_window_func () {

		// Same layout and rules as the Gebiet window, but it uses KundenIDs.xml, write_KundenID
		// and reload_KundenID.
		if (System.IO.File.Exists (xml_speicherpfad + "KundenIDs.xml")) {
			localXmlKunden.XmlResolver = null;
			localXmlKunden.Load (xml_speicherpfad + "KundenIDs.xml");
			
			GUI.Label(new Rect (20,10,580,30), "Kunden IDs", "label3");
			string remote_ID_num;
			string remote_ID_data;
			
			
			scrollPosition = GUI.BeginScrollView (new Rect (10, 50, 580, 460), scrollPosition, new Rect (0, 0, 560, 60 + 20 * localXmlKunden.LastChild.ChildNodes.Count));
			
			if(write_KundenID)
				{for (int i = 0; localXmlKunden.LastChild.ChildNodes.Count > i; i++) {
						remote_ID_num = localXmlKunden.LastChild.ChildNodes[i].ChildNodes[0].InnerText;
						remote_ID_data = localXmlKunden.LastChild.ChildNodes[i].ChildNodes[1].InnerText;
						
						GUI.Label(new Rect (20, 15 + i * 21, 60,20), remote_ID_num);
						GUI.Label(new Rect (120, 15 + i * 21, 460,20), remote_ID_data);
						GUI.Label(new Rect (20, 19 + i * 21, 540,20), "____________________________________________________________________________________________________");
				}
			}
			
            GUI.EndScrollView ();
			
      } else {
			GUI.Label(new Rect (20,10,580,30), "Kunden IDs", "label3");
			GUI.Label(new Rect (20,220,580,90), "Noch sind keine Daten vorhanden." + '\n' + "Bitte unten rechts auf den Button \"Aktualisieren\" drücken.", "label3");
		}
		
		
		if (GUI.Button(new Rect (526,526,64,64), btn_reload, "label2")) if (reload_KundenID) {StartCoroutine(xml_ids.getXMLKundenID()); reload_KundenID = false;}
		
		if (GUI.Button(new Rect (0,536,64,64), btn_quit, "label2")) {show_kunden_ids = false; Startbild = true;}
	}
	
	
	
	public void info_window_func () {
		// This runs on every GUI call while the flag is set, so several Invoke calls can queue up.
		// Each one only clears the flag after one second, so the extra calls do no harm.
		if (info_foto_saved_bool) {
			GUI.Label(new Rect (156, 0, 256, 64), info_foto_saved);
			Invoke("info_window_bool_reset", 1);
		}
	}
	
	/// <summary>
	/// This is the target of Invoke by name, so renaming it means changing the string in
	/// info_window_func too.
	/// </summary>
	public void info_window_bool_reset () {info_foto_saved_bool = false;}
	
	public void wnd_foto_modus_func () {
		
		// This is a two-state machine. Without a preview, one button takes a photo; with a
		// preview, there are save and continue buttons. The continue button uses the same
		// rectangle as the shoot button.
		if (foto_modus) {
			if (!preview) if (GUI.Button(new Rect (0, 360, 64, 64), btn_foto_schiessen, "label2")) {
				preview = !preview;
				mobile_cam.TakePhoto();
			}
			if (preview) {
				
				if (GUI.Button(new Rect (0,280,64,64), btn_foto_speichern, "label2")) {
					// This advances photo_inkrement past every existing name__N.png under
					// speicherpfad. For example, if __0 and __1 exist, it stops at 2.
					while (File.Exists (speicherpfad + "/" + speichername + "__" + photo_inkrement + ".png")) {photo_inkrement++;}
					StartCoroutine(Screenshot());
				}
				
				if (GUI.Button(new Rect (0,360,64,64), btn_foto_fortsetzen, "label2")) {
					preview = !preview;
					mobile_cam.TakePhoto();
					info_foto_saved_bool = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Clearing foto_modus and Kein_Screenshot stops the photo buttons and the camera toggle from
	/// being drawn while the capture is pending. After one second the saved notice appears, and
	/// after a second second photo mode returns and a new preview is taken, just as the continue
	/// button does.
	/// </summary>
	public IEnumerator Screenshot ()
	{
		Application.CaptureScreenshot(speicherpfad_mobile_screenshot + "/" + speichername + "__" + photo_inkrement + ".png");
		foto_modus = false;
		Kein_Screenshot = false;
		
		yield return new WaitForSeconds (1);
		
		info_foto_saved_bool = true;
		
		yield return new WaitForSeconds (1);
		
		foto_modus = true;
		Kein_Screenshot = true;
		preview = !preview;
		mobile_cam.TakePhoto();
	}
	
	
	
	public void wnd_foto_func () {
		// These are copies of the five flags, since bool array elements are values. Any change
		// made through the array must be written back to the fields, as the lines after the loop
		// do.
		bool[] triggers = new bool[] {	trigger_box , 
							trigger_schnitt , 
							trigger_dach , 
							trigger_hd, 
							trigger_gps};
		
		// The quit button is shown only while quit_app is true. Entering camera mode clears it,
		// and leaving camera mode sets it again.
		if (quit_app) {
			if (GUI.Button(new Rect (0,0,64,64), btn_quit, "label2")) {
				Application.Quit();
			}
		}
		
		if ((!Startbild) && (!Verteiler)) {
		
			if (__toggle_menu_visible) {
				// Going back to the Verteiler screen switches every trigger off and moves the
				// camera there.
				if (GUI.Button(new Rect ((Screen.width / 2) - 80,0,64,64), btn_back, "label2")) {
					Startbild = false;
					Verteiler = true;
					__toggle_menu_visible = false;
					trigger_box = false;
					trigger_gps = false;
					trigger_schnitt = false;
					trigger_dach = false;
					trigger_hd = false;
					mobile_cam.Cam_Jump_Verteiler();
				}
			}
			
			// The toggle is hidden while a screenshot is in progress. mobile_cam_switch and
			// foto_modus are flipped together, so they stay equal as long as nothing else changes
			// one of them.
			if (Kein_Screenshot) if (GUI.Button(new Rect ((Screen.width / 2) + 16,0,64,64), reiter_cam, "label2")) {
				mobile_cam_switch = !mobile_cam_switch;
				foto_modus = !foto_modus;
				
				if (mobile_cam_switch) {
					__toggle_menu_visible = false;
					mouse_over_wnd = true;
					
					// This clears every active trigger and remembers the index of the last one
					// that was on. For example, if trigger_dach (2) and trigger_gps (4) are both
					// on, box_war_an becomes 4, and only GPS is restored later.
					for (int i = 0; i < triggers.Length; i++) {
						if (triggers[i]) {
							triggers[i] = false;
							box_war_an = i;
						}
					}
					
					trigger_box = triggers[0];
					trigger_schnitt = triggers[1];
					trigger_dach = triggers[2];
					trigger_hd = triggers[3];
					trigger_gps = triggers[4];
					quit_app = false;
					mobile_cam.Cam_Jump_Webcam();
					// The counter is reset on each switch, so the next save scans for a free file
					// name starting from 0.
					photo_inkrement = 0;
					
				}
				
				else {
					photo_inkrement = 0;
					__toggle_menu_visible = true;
					// This restores the remembered trigger. If none was on when entering camera
					// mode, box_war_an keeps its earlier value, so that earlier index is switched
					// on.
					triggers[box_war_an] = true;
					trigger_box = triggers[0];
					trigger_schnitt = triggers[1];
					trigger_dach = triggers[2];
					trigger_hd = triggers[3];
					trigger_gps = triggers[4];
					quit_app = true;
					mobile_cam.Cam_Jump_3d();
				}
				
			}
		}
	}
	
	
	public void wnd_gps_func () {
		
		GUI.DragWindow(new Rect(300,300,200,100));
		
		// The button clears gps_on before starting the gps_test coroutine, so location data stops
		// showing until that coroutine sets the flag again.
		if (GUI.Button(new Rect(10, 10, 280, 30), "GPS ausführen")) {
			__gps.gps_on = false;
		 	StartCoroutine(__gps.gps_test());
		}
		GUI.Label(new Rect(10, 50, 280, 20), __gps.gps_active, gps_gui_style);
		
		// While GPS is on, every GUI call polls the location and copies the text into
		// __gps_data_ausgabe for other code to use.
		if (__gps.gps_on) {
			__gps.gps_location();
			__gps_data_ausgabe = __gps.gps_data;
			GUI.Label(new Rect(10, 90, 280, 20), __gps.gps_data, gps_gui_style);
		}
	}
	
	public void wnd_main_func () {
		
		GUI.DragWindow(new Rect(0,0,400,button_height));
		
		// TEST_VERSION replaces the free-text editor with three fixed presets, a base toggle and a
		// sample-image loader.
		if (!TEST_VERSION) {
			
			GUI.Label(new Rect (Abstand_Bezeichner,30,220,20),"Seitentiefe des Kastens");
			// Each text field is limited to 20 characters.
			__box_size_depth = GUI.TextField(new Rect(220,30,Eingabefeld_breite,20), __box_size_depth, 20);
			
			GUI.Label(new Rect (Abstand_Bezeichner,70,220,20),"Deckelwölbung/-tiefe");
			__box_size_depth_top = GUI.TextField(new Rect(220,70,Eingabefeld_breite,20), __box_size_depth_top, 20);
			
			GUI.Label(new Rect (Abstand_Bezeichner,110,220,20),"Kastenbreite");
			__box_size_width = GUI.TextField(new Rect(220,110,Eingabefeld_breite,20), __box_size_width, 20);
			
			GUI.Label(new Rect (Abstand_Bezeichner,150,220,20),"Kastenhöhe ohne Sockel");
			__box_size_height = GUI.TextField(new Rect(220,150,Eingabefeld_breite,20), __box_size_height, 20);
			
			GUI.Label(new Rect (Abstand_Bezeichner,210,100,20),"Sockelhöhen :");
			GUI.Label(new Rect (Abstand_Bezeichner,240,100,20),"links hinten");
			_box_pattern_special_height_back_left = GUI.TextField(new Rect(220,240,Eingabefeld_breite,20), _box_pattern_special_height_back_left, 20);
			// resize runs after each base-height field on every GUI call, whether or not the value
			// changed, so it runs four times per call.
			resize();
			
			GUI.Label(new Rect (Abstand_Bezeichner,270,100,20),"links vorne");
			_box_pattern_special_height_front_left = GUI.TextField(new Rect(220,270,Eingabefeld_breite,20), _box_pattern_special_height_front_left, 20);
			resize();
			
			GUI.Label(new Rect (Abstand_Bezeichner,300,100,20),"rechts hinten");
			_box_pattern_special_height_back_right = GUI.TextField(new Rect(220,300,Eingabefeld_breite,20), _box_pattern_special_height_back_right, 20);
			resize();
			
			GUI.Label(new Rect (Abstand_Bezeichner,330,100,20),"rechts vorne");
			_box_pattern_special_height_front_right = GUI.TextField(new Rect(220,330,Eingabefeld_breite,20), _box_pattern_special_height_front_right, 20);
			resize();
			
			if (GUI.Button(new Rect(Abstand_Bezeichner,400,120,40),"Dach")) show_roof_options();
			
			if (GUI.Button(new Rect(Abstand_Bezeichner,460,120,40),"Maße speichern")) __wnd_box_save_visible = true;
			
			if (GUI.Button(new Rect(160,460,120,40),"Maße laden")) {
				// The list element may not be a string, so it is converted with the Boo runtime's
				// Coerce before the cast.
				object filename_value = __box_save_load_filename.v[0];
				if (!(filename_value is String)) {
					filename_value = RuntimeServices.Coerce(filename_value, typeof(string));
				}
				string filename = (string)filename_value;
				object foldername_value = __box_save_load_foldername.v[0];
				if (!(foldername_value is String)) {
					foldername_value = RuntimeServices.Coerce(foldername_value, typeof(string));
				}
				StartCoroutine(open_file_dialog(__box_save_load_filename, filename, (string)foldername_value, false, new file_choosen_callback(box_save_load_file_choosen_func)));
			}
			
			if (GUI.Button(new Rect(Abstand_Bezeichner,580,32,32), btn_quit, "Button02")) Application.Quit();
			
			if (GUI.Button(new Rect(Abstand_Bezeichner + 52,580,32,32), btn_info, "Button02")) __wnd_info_visible = true;
			
			if (GUI.Button(new Rect(Abstand_Bezeichner + 140,400,120,40),"Bilder")) __wnd_bilder_visible = true;
			
			if (GUI.Button(new Rect(Abstand_Bezeichner,520,120,40),"Sockelhöhen")) {
				// The current base heights are copied into the _temp fields before the heights
				// window opens, so that window starts from a snapshot of these values.
				_box_pattern_special_height_front_left_temp = _box_pattern_special_height_front_left;
				_box_pattern_special_height_front_right_temp = _box_pattern_special_height_front_right;
				_box_pattern_special_height_back_left_temp = _box_pattern_special_height_back_left;
				_box_pattern_special_height_back_right_temp = _box_pattern_special_height_back_right;
				__wnd_heights_options_visible = true;
			}
			
			if (GUI.Button(new Rect(160,520,120,40),"Exportieren")) __wnd_export_visible = true;
			
			if (GUI.Button(new Rect(Abstand_Bezeichner + 140,580,120,32),"Einstellungen")) __wnd_settings_visible = true;
			
		} else {
			
			GUI.Label(new Rect (10,325,230,20), "Box Maße anpassen");
			GUI.Label(new Rect (10,375,280,20), "Breite: " + __box_size_width + "mm Höhe: " + __box_size_height + "mm Tiefe: " + __box_size_depth + "mm");
			
			// Preset 0 is loaded from the test arrays. Overlaps are set to "100", lid depth is
			// matched to box depth, foot, triangle and roof are reset, and the box is resized only
			// outside pattern view.
			if (GUI.Button(new Rect(10,350,85,20), "Schmal")) {
				 __box_size_width = __test_box_size_width[0];
				 __box_size_height = __test_box_size_height[0];
				 __box_size_depth = __test_box_size_depth[0];
				 
				 __box_overlapping_sides = "100";
				 __box_overlapping_top = "100";
				 __box_size_depth_top = __box_size_depth;
				 __box_size_foot_height = "0";
				 __box_tri_height = "0";
				 __box_tri_angle_front = "0";
				 _roof_type = ROOF_STYLE_NONE;
				 if (!__toggle_pattern) resize();
			}
			if (GUI.Button(new Rect(105,350,85,20), "Mittel")) {
				 __box_size_width = __test_box_size_width[1];
				 __box_size_height = __test_box_size_height[1];
				 __box_size_depth = __test_box_size_depth[1];
				 
				 __box_overlapping_sides = "100";
				 __box_overlapping_top = "100";
				 __box_size_depth_top = __box_size_depth;
				 __box_size_foot_height = "0";
				 __box_tri_height = "0";
				 __box_tri_angle_front = "0";
				 _roof_type = ROOF_STYLE_NONE;
				 if (!__toggle_pattern) resize();
			}
			if (GUI.Button(new Rect(200,350,85,20), "Breit")) {
				 __box_size_width = __test_box_size_width[2];
				 __box_size_height = __test_box_size_height[2];
				 __box_size_depth = __test_box_size_depth[2];
				 
				 __box_overlapping_sides = "100";
				 __box_overlapping_top = "100";
				 __box_size_depth_top = __box_size_depth;
				 __box_size_foot_height = "0";
				 __box_tri_height = "0";
				 __box_tri_angle_front = "0";
				 _roof_type = ROOF_STYLE_NONE;
				 if (!__toggle_pattern) resize();
			}

			// Only the back-left height decides the label and the action. "100" switches all four
			// bases to "0", and any other value switches all four to "100".
			if (GUI.Button(new Rect(10,405,100,20), _box_pattern_special_height_back_left != "100" ? "Sockel zeigen" : "Kein Sockel")) {
				
					if (_box_pattern_special_height_back_left == "100") {
						_box_pattern_special_height_front_left = _box_pattern_special_height_front_right = _box_pattern_special_height_back_left = _box_pattern_special_height_back_right = "0";
					} else {
						_box_pattern_special_height_front_left = _box_pattern_special_height_front_right = _box_pattern_special_height_back_left = _box_pattern_special_height_back_right = "100";
					}
					
					if (!__toggle_pattern) resize();
			}
			
			if (GUI.Button(new Rect(120,405,165,20), "Beispielbilder laden")) load_sample_images();

		}
		
		// Each size string is compared with its _old copy. A changed value is passed through
		// Utils.ToPoint and stored as the new _old, so the next call sees no change unless the
		// user edits the field again.
		bool changed = false;
		if (__box_size_width != __box_size_width_old) {
			__box_size_width = Utils.ToPoint(__box_size_width);
			__box_size_width_old = __box_size_width;
			changed = true;
		}
		
		if (__box_size_height != __box_size_height_old) {
			__box_size_height = Utils.ToPoint(__box_size_height);
			__box_size_height_old = __box_size_height;
			changed = true;
		}
		
		if (__box_size_depth != __box_size_depth_old) {
			__box_size_depth = Utils.ToPoint(__box_size_depth);
			__box_size_depth_old = __box_size_depth;
			changed = true;
		}
		
		if (__box_size_foot_height != __box_size_foot_height_old) {
			__box_size_foot_height = Utils.ToPoint(__box_size_foot_height);
			__box_size_foot_height_old = __box_size_foot_height;
			changed = true;
		}
		
		// Lid depth is normalized like the other sizes but does not set changed, so editing it
		// alone does not trigger a resize here.
		if (__box_size_depth_top != __box_size_depth_top_old) {
			__box_size_depth_top = Utils.ToPoint(__box_size_depth_top);
			__box_size_depth_top_old = __box_size_depth_top;
		}
		
		if (__box_overlapping_sides != __box_overlapping_sides_old) {
			__box_overlapping_sides = Utils.ToPoint(__box_overlapping_sides);
			__box_overlapping_sides_old = __box_overlapping_sides;
			changed = true;
		}
		
		if (__box_overlapping_top != __box_overlapping_top_old) {
			__box_overlapping_top = Utils.ToPoint(__box_overlapping_top);
			__box_overlapping_top_old = __box_overlapping_top;
			changed = true;
		}
		
		// The else belongs to the inner if. In pattern view, a change first calls
		// toggle_pattern_view and then resize.
		if (changed) if (!__toggle_pattern) resize(); else {
			toggle_pattern_view();
			resize();
		}
	}
}
