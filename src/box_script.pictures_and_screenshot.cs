/*
 * Draws three Unity IMGUI windows and holds one helper that loads sample pictures. The picture
 * window assigns image files to the box and roof sides, or one image to the whole cutting pattern,
 * and switches the UV layout to match. The settings window edits two overlap values, and the
 * screenshot window picks a target folder, file name and output kind before saving. File paths
 * live in holder objects read and written through `v[0]`, and each holder is passed whole to the
 * clear, file-dialog and loading coroutines. The window functions read and change shared
 * visibility flags, so closing one window can open another.
 */
using UnityEngine; using System.Collections;
using System; using System.Collections.Generic; using System.Reflection; using System.Runtime.CompilerServices; using System.Xml;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class box_script : MonoBehaviour
{
	/// <summary>
	/// Runs on every GUI event while the picture window is open, so the layout call, text fields
	/// and colour changes below repeat on every pass, not once per user action. The toolbar value
	/// picks between per-side images (0) and one complete-pattern image (1).
	/// </summary>
	public virtual void wnd_bilder_func()
	{
		GUI.skin = DefaultSkin;
		switch (toolbarInt)
		{
		case 0:
			// Case 0 sets the per-side flag and rebuilds the single-side UV layout on every pass,
			// so the mesh stays in per-side layout as long as this tab shows.
			reset_uv_side = true;
			uv_layout.uv_layout_einzeln();

			// Each branch draws five rows, one per surface, on a 60-pixel pitch: a label and clear
			// button at y, then the text field and browse button 25 pixels lower. For example, the
			// first row uses 25 and 50, and the fifth uses 265 and 290.
			if (__wnd_main_top_visible)
			{
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 25, 200, 20), "Bild Dach vorne");
				if (GUI.Button(new UnityEngine.Rect(200,25,110,20) ,"Bild löschen"))
				{
					// Clears the picture on the front roof object, passing the holder for its file
					// name as well.
					clear_image(__box_roof_front_obj, __image_roof_front_filename);
				}
				// A set error flag tints background, content and overall GUI colour red, so only
				// the following text field is drawn red.
				if (RuntimeServices.ToBool(__error_image_roof_front.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				// Returns the edited text each pass and writes it straight back into the holder,
				// capped at 256 characters.
				__image_roof_front_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 50, 177, 20), (string)(__image_roof_front_filename.v[0]), 256);
				// Puts the colours back to gray and white at once, so a red error tint does not
				// spill onto the browse button or the rows below.
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,50,110,20) ,"Durchsuchen"))
				{
					// Starts the open dialog as a coroutine, giving the holder, its current path
					// and that path's directory as the start location.
					StartCoroutine_Auto(open_file_dialog(__image_roof_front_filename, (string)(__image_roof_front_filename.v[(0)]), Utils.file_get_directory((string)(__image_roof_front_filename.v[(0)])), false, null));
				}
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 85, 200, 20), "Bild Dach hinten");
				if (GUI.Button(new UnityEngine.Rect(200,85,110,20) ,"Bild löschen"))
				{
					clear_image(__box_roof_back_obj, __image_roof_back_filename);
				}
				if (RuntimeServices.ToBool(__error_image_roof_back.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_roof_back_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 110, 177, 20), (string)(__image_roof_back_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,110,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_roof_back_filename, (string)(__image_roof_back_filename.v[(0)]), Utils.file_get_directory((string)(__image_roof_back_filename.v[(0)])), false, null));

				}
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 145, 200, 20), "Bild Dach links");
				if (GUI.Button(new UnityEngine.Rect(200,145,110,20) ,"Bild löschen"))
				{
					clear_image(__box_roof_left_obj, __image_roof_left_filename);
				}
				if (RuntimeServices.ToBool(__error_image_roof_left.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_roof_left_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 170, 177, 20), (string)(__image_roof_left_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,170,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_roof_left_filename, (string)(__image_roof_left_filename.v[(0)]), Utils.file_get_directory((string)(__image_roof_left_filename.v[(0)])), false, null));

				}
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 205, 200, 20), "Bild Dach rechts");
				if (GUI.Button(new UnityEngine.Rect(200,205,110,20) ,"Bild löschen"))
				{
					clear_image(__box_roof_right_obj, __image_roof_right_filename);
				}
				if (RuntimeServices.ToBool(__error_image_roof_right.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_roof_right_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 230, 177, 20), (string)(__image_roof_right_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,230,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_roof_right_filename, (string)(__image_roof_right_filename.v[(0)]), Utils.file_get_directory((string)(__image_roof_right_filename.v[(0)])), false, null));

				}
				// The fifth roof row, labelled as the top strip, targets the roof top object and
				// its own holder and error flag.
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 265, 200, 20), "Bild Steg oben");
				if (GUI.Button(new UnityEngine.Rect(200,265,110,20) ,"Bild löschen"))
				{
					clear_image(__box_roof_top_obj, __image_roof_top_filename);
				}
				if (RuntimeServices.ToBool(__error_image_roof_top.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_roof_top_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 290, 177, 20), (string)(__image_roof_top_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,290,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_roof_top_filename, (string)(__image_roof_top_filename.v[(0)]), Utils.file_get_directory((string)(__image_roof_top_filename.v[(0)])), false, null));

				}

			}
			else
			{
				// The box branch repeats the roof layout row for row, at the same coordinates, but
				// for the five box sides' objects, holders and error flags.
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 25, 200, 20), "Bild Vorne");
				if (GUI.Button(new UnityEngine.Rect(200,25,110,20) ,"Bild löschen"))
				{
					clear_image(__box_front_obj, __image_front_filename);
				}
				if (RuntimeServices.ToBool(__error_image_front.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_front_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 50, 177, 20), (string)(__image_front_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,50,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_front_filename, (string)(__image_front_filename.v[(0)]), Utils.file_get_directory((string)(__image_front_filename.v[(0)])), false, null));
				}
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 85, 200, 20), "Bild Hinten");
				if (GUI.Button(new UnityEngine.Rect(200,85,110,20) ,"Bild löschen"))
				{
					clear_image(__box_back_obj, __image_back_filename);
				}
				if (RuntimeServices.ToBool(__error_image_back.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_back_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 110, 177, 20), (string)(__image_back_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,110,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_back_filename, (string)(__image_back_filename.v[(0)]), Utils.file_get_directory((string)(__image_back_filename.v[(0)])), false, null));

				}
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 145, 200, 20), "Bild Links");
				if (GUI.Button(new UnityEngine.Rect(200,145,110,20) ,"Bild löschen"))
				{
					clear_image(__box_left_obj, __image_left_filename);
				}
				if (RuntimeServices.ToBool(__error_image_left.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_left_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 170, 177, 20), (string)(__image_left_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,170,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_left_filename, (string)(__image_left_filename.v[(0)]), Utils.file_get_directory((string)(__image_left_filename.v[(0)])), false, null));

				}
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 205, 200, 20), "Bild Rechts");
				if (GUI.Button(new UnityEngine.Rect(200,205,110,20) ,"Bild löschen"))
				{
					clear_image(__box_right_obj, __image_right_filename);
				}
				if (RuntimeServices.ToBool(__error_image_right.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_right_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 230, 177, 20), (string)(__image_right_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,230,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_right_filename, (string)(__image_right_filename.v[(0)]), Utils.file_get_directory((string)(__image_right_filename.v[(0)])), false, null));

				}
				GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 265, 200, 20), "Bild Oben");
				if (GUI.Button(new UnityEngine.Rect(200,265,110,20) ,"Bild löschen"))
				{
					clear_image(__box_top_obj, __image_top_filename);
				}
				if (RuntimeServices.ToBool(__error_image_top.v[0]))
				{
					GUI.backgroundColor = UnityEngine.Color.red;
					GUI.contentColor = UnityEngine.Color.red;
					GUI.color = UnityEngine.Color.red;

				}
				__image_top_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 290, 177, 20), (string)(__image_top_filename.v[0]), 256);
				GUI.backgroundColor = UnityEngine.Color.gray;
				GUI.contentColor = UnityEngine.Color.white;
				GUI.color = UnityEngine.Color.white;
				if (GUI.Button(new UnityEngine.Rect(200,290,110,20) ,"Durchsuchen"))
				{
					StartCoroutine_Auto(open_file_dialog(__image_top_filename, (string)(__image_top_filename.v[(0)]), Utils.file_get_directory((string)(__image_top_filename.v[(0)])), false, null));

				}

			}
			// These two buttons only flip the flag; the other set of rows appears on the next GUI
			// pass.
			if (GUI.Button(new UnityEngine.Rect(85,340,110,20) ,"Bilder Box"))
			{

				__wnd_main_top_visible = false;
			}
			if (GUI.Button(new UnityEngine.Rect(200,340,110,20) ,"Bilder Dach"))
			{

				__wnd_main_top_visible = true;
			}
			break;

		case 1:
			// Case 1 clears the per-side flag and switches to the complete UV layout, under which
			// a single image spans the whole pattern.
			reset_uv_side = false;
			uv_layout.uv_layout_complete();

			GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 315, 200, 20), "Ganzes Schnittmuster");
			if (GUI.Button(new UnityEngine.Rect(200,315,110,20) ,"Bild löschen"))
			{
				// The complete image sits on all ten surfaces, so clearing it calls clear_image
				// for each box and roof object with the same shared holder.
				clear_image(__box_front_obj, __image_complete_filename);
				clear_image(__box_back_obj, __image_complete_filename);
				clear_image(__box_left_obj, __image_complete_filename);
				clear_image(__box_right_obj, __image_complete_filename);
				clear_image(__box_top_obj, __image_complete_filename);
				clear_image(__box_roof_front_obj, __image_complete_filename);
				clear_image(__box_roof_back_obj, __image_complete_filename);
				clear_image(__box_roof_left_obj, __image_complete_filename);
				clear_image(__box_roof_right_obj, __image_complete_filename);
				clear_image(__box_roof_top_obj, __image_complete_filename);

			}
			// Same red tint rule as the per-side rows, driven by the complete image's error flag.
			if (RuntimeServices.ToBool(__error_image_complete.v[0]))
			{
				GUI.backgroundColor = UnityEngine.Color.red;
				GUI.contentColor = UnityEngine.Color.red;
				GUI.color = UnityEngine.Color.red;

			}
			__image_complete_filename.v[0] = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 340, 177, 20), (string)(__image_complete_filename.v[0]), 256);
			GUI.backgroundColor = UnityEngine.Color.gray;
			GUI.contentColor = UnityEngine.Color.white;
			GUI.color = UnityEngine.Color.white;
			if (GUI.Button(new UnityEngine.Rect(200,340,110,20) ,"Durchsuchen"))
			{
				// Browsing for the complete image uses the same dialog call as the per-side rows,
				// with the shared holder.
				StartCoroutine_Auto(open_file_dialog(__image_complete_filename, (string)(__image_complete_filename.v[(0)]), Utils.file_get_directory((string)(__image_complete_filename.v[(0)])), false, null));
			}
			break;
		}
		// The toolbar is drawn after the switch, so a tab change made here takes effect on the
		// next pass.
		toolbarInt = GUI.Toolbar(new UnityEngine.Rect(85,395,225,40), toolbarInt, toolbarStrings);
		// Uses the custom "Button02" style with the close texture; clicking only hides the window
		// through its visibility flag.
		if (GUI.Button(new UnityEngine.Rect(Abstand_Bezeichner,399,32,32) , btn_close , "Button02"))
		{
			__wnd_bilder_visible = false;
		}

	}

	/// <summary>
	/// Settings window body: a draggable strip and two overlap fields.
	/// </summary>
	public virtual void wnd_settings_func()
	{
		// Dragging is limited to a strip 400 wide and one button height tall at the top, so clicks
		// below it reach the fields.
		GUI.DragWindow(new UnityEngine.Rect(0, 0, 400, button_height));
		GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 30, 200, 20), "Überlappung Seiten");
		// Both overlap values are kept as raw strings of up to 20 characters; nothing here parses
		// or checks them.
		__box_overlapping_sides = GUI.TextField(new UnityEngine.Rect(220, 30, Eingabefeld_breite, button_height), __box_overlapping_sides, 20);
		GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 70, 200, 20), "Überlappung oben");
		__box_overlapping_top = GUI.TextField(new UnityEngine.Rect(220, 70, Eingabefeld_breite, button_height), __box_overlapping_top, 20);
		if (GUI.Button(new UnityEngine.Rect(Abstand_Bezeichner, 200, 32, 32), btn_close, "Button02"))
		{
			__wnd_settings_visible = false;
		}
	}

	/// <summary>
	/// Builds the screenshot window on each GUI pass. It shows the target folder relative to the
	/// application data path and sends the save to one of three outputs.
	/// </summary>
	public virtual void wnd_screenshot_func()
	{
		pfadausgabe = ((string)(__screenshot_foldername.v[(0)]));
		// Backslashes are turned into forward slashes before the data path is stripped, so a
		// Windows path in either form matches Application.dataPath.
		pfadausgabe = pfadausgabe.Replace("\\", "/");
		installationspfad = pfadausgabe.Replace(UnityEngine.Application.dataPath, string.Empty);
		GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 25, 180, 20), "Speichern in Ordner");
		// The shown text is kept so an edit can be spotted and the hidden prefix rebuilt.
		string shown = installationspfad;
		installationspfad = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 50, 410, 20), installationspfad, 256);
		// The prefix is whatever the field did not show. Example: folder "C:/Game/Data/shots" with
		// data path "C:/Game/Data" shows "/shots"; typing "/out" keeps the first 18 − 6 = 12
		// characters and stores "C:/Game/Data/out". If the data path is absent, the prefix is
		// empty and the typed text becomes the folder.
		if (installationspfad != shown) __screenshot_foldername.v[0] = pfadausgabe.Substring(0, pfadausgabe.Length - shown.Length) + installationspfad;
		if (GUI.Button(new UnityEngine.Rect(Abstand_Bezeichner, 75, 100, 20), "Durchsuchen"))
		{
			// Starts the save dialog with the folder holder and its current value as both start
			// path and directory.
			StartCoroutine_Auto(save_file_dialog(__screenshot_foldername, (string)(__screenshot_foldername.v[(0)]), (string)(__screenshot_foldername.v[(0)]), true));

		}
		GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 120, 200, 20), "Dateiname");
		__screenshot_filename = GUI.TextField(new UnityEngine.Rect(Abstand_Bezeichner, 150, 410, 20), __screenshot_filename, 256);
		// The options block is drawn only when TEST_VERSION is false.
		if (!(TEST_VERSION))
		{
			GUI.Label(new UnityEngine.Rect(Abstand_Bezeichner, 197, 280, 20), "Optionen");
			__screenshot_vector = GUI.Toggle(new UnityEngine.Rect(Abstand_Bezeichner, 227, 280, 20), __screenshot_vector, "Schnittmuster Vektor Grafik erstellen");
			__screenshot_highres = GUI.Toggle(new UnityEngine.Rect(Abstand_Bezeichner, 257, 280, 20), __screenshot_highres, "Sehr großen Screenshot erstellen");
			// Vector output excludes the very large screenshot, so ticking vector clears the
			// high-resolution flag on the same pass.
			if (__screenshot_vector)
			{
				__screenshot_highres = false;
			}
		}
		// Closing hides this window and makes the pattern window visible again.
		if (GUI.Button(new UnityEngine.Rect(Abstand_Bezeichner,327,32,32) , btn_close , "Button02"))
		{
			__wnd_screenshot_visible = false;
			__wnd_pattern_visible = true;
		}
		// With TEST_VERSION false, three outputs are possible: high-resolution capture, vector
		// pattern, or a normal screenshot. With it true, only the normal screenshot runs, whatever
		// the flags hold.
		if (GUI.Button(new UnityEngine.Rect(70,327,32,32) , btn_save , "Button02"))
		{
			if (!(TEST_VERSION))
			{
				if (__screenshot_highres && !(__screenshot_vector))
				{
					// The capture script takes folder and file name separately, the folder ending
					// in "/"; the other paths join them into one string. The folder is an untyped
					// holder value, so the runtime addition helper does the concatenation.
					_capture_script.GrabScreenshotThisFrame(__screenshot_filename, RuntimeServices.op_Addition(__screenshot_foldername.v[0], "/"));

				}
				else if (__screenshot_vector)
				{
					save_pattern_as_vector_graphic(RuntimeServices.op_Addition(RuntimeServices.op_Addition(__screenshot_foldername.v[(0)], "/"), __screenshot_filename));
				}
				else
				{
					StartCoroutine_Auto(make_screenshot(RuntimeServices.op_Addition(RuntimeServices.op_Addition(__screenshot_foldername.v[(0)], "/"), __screenshot_filename)));

				}

			}
			else
			{
				// Same normal-screenshot coroutine as the last non-test case, on the joined folder
				// and file name path.
				StartCoroutine_Auto(make_screenshot(RuntimeServices.op_Addition(RuntimeServices.op_Addition(__screenshot_foldername.v[(0)], "/"), __screenshot_filename)));

			}

		}

	}

	/// <summary>
	/// Starts one user_image coroutine for each of the five box sides, using fixed sample file
	/// names in the sample folder; the roof objects get no sample.
	/// </summary>
	public virtual void load_sample_images()
	{
		FilenameParameter __tmp;

		// The FilenameParameter is created inside the first call's argument list and then reused,
		// so all five coroutines share that one instance.
		StartCoroutine_Auto(user_image(__box_front_obj, RuntimeServices.op_Addition(FOLDER_SAMPLE_IMAGES, "front.jpg"), __tmp = new FilenameParameter()));
		StartCoroutine_Auto(user_image(__box_back_obj, RuntimeServices.op_Addition(FOLDER_SAMPLE_IMAGES, "back.jpg"), __tmp));
		StartCoroutine_Auto(user_image(__box_right_obj, RuntimeServices.op_Addition(FOLDER_SAMPLE_IMAGES, "right.jpg"), __tmp));
		StartCoroutine_Auto(user_image(__box_left_obj, RuntimeServices.op_Addition(FOLDER_SAMPLE_IMAGES, "left.jpg"), __tmp));
		StartCoroutine_Auto(user_image(__box_top_obj, RuntimeServices.op_Addition(FOLDER_SAMPLE_IMAGES, "top.jpg"), __tmp));

	}
}
