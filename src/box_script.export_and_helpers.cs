/*
 * Holds the on-screen windows for saving, loading, exporting and pattern settings, together with
 * the export and import of a box design and small shared helpers. The windows only change fields
 * and start coroutines; the real work happens in export, import_do, box_save, box_load and resize.
 * export writes a ".info" list and copies the images next to it, and import_do reads them back in
 * the same order and then calls resize to rebuild the model. Image loading and screenshots run as
 * Unity coroutines, so their results arrive in later frames. Sizes are kept as millimetre strings
 * and are converted to metres only when the scene is scaled.
 */
using System;
using System.IO;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

public partial class box_script : MonoBehaviour
{
	public delegate void file_choosen_callback();

	/// <summary>
	/// Each button also clears trigger_hd, which closes this menu whether the user saves or loads.
	/// Loading goes through open_file_dialog, which calls box_save_load_file_choosen_func once a
	/// file has been picked.
	/// </summary>
	public virtual void wnd_hd_func()
	{
		if (GUI.Button(new Rect(40, 20, 64, 64), mobile_save, "label2"))
		{
			__wnd_box_save_visible = true;
			trigger_hd = false;
		}
		if (GUI.Button(new Rect(180, 20, 64, 64), mobile_load, "label2"))
		{
			StartCoroutine_Auto(open_file_dialog(__box_save_load_filename, ((string)(__box_save_load_filename.v[0])), ((string)__box_save_load_foldername.v[0]), false, new file_choosen_callback(box_save_load_file_choosen_func)));
			trigger_hd = false;
		}
	}

	/// <summary>
	/// Edits go into the *_temp strings, at most 16 characters each. Only the save button copies
	/// them into the fields the pattern uses. Closing leaves the committed values unchanged.
	/// </summary>
	public virtual void wnd_pattern_func()
	{
		GUI.DragWindow(new Rect(0, 0, 400, button_height));
		GUI.Label(new Rect(Abstand_Bezeichner, 25, 100, button_height), "Klettband:");
		GUI.Label(new Rect(110, 25, 100, button_height), "Breite");
		__pattern_klettband_size_temp = GUI.TextField(new Rect(245, 25, 40, button_height), __pattern_klettband_size_temp, 16);
		GUI.Label(new Rect(110, 55, 100, 22), "Abstand");
		__pattern_klettband_distance_temp = GUI.TextField(new Rect(245, 55, 40, button_height), __pattern_klettband_distance_temp, 16);
		GUI.Label(new Rect(Abstand_Bezeichner, 110, 100, button_height), "Ösen:");
		GUI.Label(new Rect(110, 110, 100, 22), "Durchmesser");
		__pattern_oese_size_temp = GUI.TextField(new Rect(245, 110, 40, button_height), __pattern_oese_size_temp, 16);
		GUI.Label(new Rect(110, 140, 150, 22), "Abstand oben");
		__pattern_oese_distance_top_temp = GUI.TextField(new Rect(245, 140, 40, button_height), __pattern_oese_distance_top_temp, 16);
		GUI.Label(new Rect(110, 180, 150, 22), "Abstand unten");
		__pattern_oese_distance_bottom_temp = GUI.TextField(new Rect(245, 180, 40, button_height), __pattern_oese_distance_bottom_temp, 16);
		GUI.Label(new Rect(110, 210, 150, 22), "Abstand seite");
		__pattern_oese_distance_side_temp = GUI.TextField(new Rect(245, 210, 40, button_height), __pattern_oese_distance_side_temp, 16);
		if (GUI.Button(new Rect(Abstand_Bezeichner, 270, 120, button_height), "Vektorgrafik"))
		{
			__wnd_pattern_visible = false;
			__wnd_screenshot_visible = true;
		}
		if (GUI.Button(new Rect(Abstand_Bezeichner, 369, 32, 32), btn_close, "Button02"))
		{
			__wnd_pattern_visible = false;
			trigger_schnitt = false;
		}
		if (GUI.Button(new Rect(70, 369, 32, 32), btn_save, "Button02"))
		{
			__pattern_klettband_size = __pattern_klettband_size_temp;
			__pattern_klettband_distance = __pattern_klettband_distance_temp;
			__pattern_oese_size = __pattern_oese_size_temp;
			__pattern_oese_distance_bottom = __pattern_oese_distance_bottom_temp;
			__pattern_oese_distance_top = __pattern_oese_distance_top_temp;
			__pattern_oese_distance_side = __pattern_oese_distance_side_temp;
		}
	}

	public virtual void wnd_export_func()
	{
		GUI.Label(new Rect(10, 25, 180, 20), "Exportieren in Ordner");
		// The text field writes straight into the shared holder, so typed text and a path chosen
		// with "Durchsuchen" end up in the same place.
		__export_foldername.v[0] = GUI.TextField(new Rect(10, 50, 280, 22), ((string)(__export_foldername.v[0])), 256);
		if (GUI.Button(new Rect(190, 25, 100, 22), "Durchsuchen"))
		{
			StartCoroutine_Auto(save_file_dialog(__export_foldername, ((string)(__export_foldername.v[0])), ((string)__export_foldername.v[0]), true));
		}
		if (GUI.Button(new Rect(10, 100, 30, 25), "X"))
		{
			__wnd_export_visible = false;
		}
		if (GUI.Button(new Rect(170, 100, 120, 25), "Exportieren"))
		{
			// A "/" is appended because export builds its paths by plain string concatenation.
			export(((string)(__export_foldername.v[0])) + "/");
			__wnd_export_visible = false;
		}
	}

	/// <summary>
	/// The folder is shown relative to Application.dataPath. For example, "C:\App\Data\saves" with
	/// dataPath "C:/App/Data" is shown as "/saves".
	/// </summary>
	public virtual void wnd_box_save_func()
	{
		pfadausgabe = ((string)__box_save_load_foldername.v[0]);
		pfadausgabe = pfadausgabe.Replace("\\", "/");
		installationspfad = pfadausgabe.Replace(Application.dataPath, "");
		GUI.Label(new Rect(Abstand_Bezeichner, 20, 180, 20), "Aktueller Projektordner");
		string shown = installationspfad;
		installationspfad = GUI.TextField(new Rect(Abstand_Bezeichner, 50, 320, 22), installationspfad, 256);
		// When the shown text changes, the absolute prefix is rebuilt by cutting the old shown
		// length from the end. Editing "/saves" to "/boxes" gives "C:/App/Data" + "/boxes".
		if (installationspfad != shown) __box_save_load_foldername.v[0] = pfadausgabe.Substring(0, pfadausgabe.Length - shown.Length) + installationspfad;
		string separator = "" + Path.DirectorySeparatorChar;
		if (GUI.Button(new Rect(220, 15, 120, 20), "Durchsuchen"))
		{
			StartCoroutine_Auto(save_file_dialog(__box_save_load_foldername, ((string)(__box_save_load_foldername.v[0])), ((string)__box_save_load_foldername.v[0]), true));
		}
		GUI.Label(new Rect(Abstand_Bezeichner, 80, 200, 20), "Dateiname");
		__box_save_load_filename.v[0] = GUI.TextField(new Rect(Abstand_Bezeichner, 110, 320, 22), ((string)(__box_save_load_filename.v[0])), 256);
		if (GUI.Button(new Rect(Abstand_Bezeichner, 150, 32, 32), btn_close, "Button02"))
		{
			__wnd_box_save_visible = false;
		}
		if (GUI.Button(new Rect(70, 150, 32, 32), btn_save, "Button02"))
		{
			// The saved path is folder + platform separator + typed name + ".box", so the user
			// enters the name without an extension.
			box_save(((((string)(__box_save_load_foldername.v[0])) + separator) + ((string)(__box_save_load_filename.v[0]))) + ".box");
			__wnd_box_save_visible = false;
		}
		GUI.DragWindow();
	}

	public virtual void box_save_load_file_choosen_func()
	{
		box_load(((string)(__box_save_load_filename.v[0])));
	}

	/// <summary>
	/// The order of the lines written here is the format that import_do reads. Both methods must
	/// change together, or every later field shifts by one line.
	/// </summary>
	public virtual void export(string foldername)
	{
		// The player folder is copied first, and the data subfolder is then created inside the
		// copy.
		Utils.directory_copy(FOLDER_PLAYER, foldername);
		foldername = foldername + FOLDER_EXPORTIMPORT_DATA;
		Directory.CreateDirectory(foldername);
		StreamWriter writer = new StreamWriter(foldername + ".info");
		// Only the bare file names are stored, because the images themselves are copied into the
		// same folder further down.
		writer.Write(Utils.file_get_name((string)__image_front_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_back_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_left_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_right_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_top_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_roof_front_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_roof_back_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_roof_left_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_roof_right_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_roof_top_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(Utils.file_get_name((string)__image_complete_filename.v[0]) + LINE_SEPARATOR);
		writer.Write(__box_size_width + LINE_SEPARATOR);
		writer.Write(__box_size_height + LINE_SEPARATOR);
		writer.Write(__box_size_depth + LINE_SEPARATOR);
		writer.Write(__box_size_foot_height + LINE_SEPARATOR);
		writer.Write(_roof_type + LINE_SEPARATOR);
		writer.Write(_roof_build_from_front + LINE_SEPARATOR);
		writer.Write(_roof_height + LINE_SEPARATOR);
		writer.Write(_roof_length_front + LINE_SEPARATOR);
		writer.Write(_roof_length_back + LINE_SEPARATOR);
		writer.Write(_roof_length_top + LINE_SEPARATOR);
		writer.Write(_roof_angle_front + LINE_SEPARATOR);
		writer.Write(_roof_angle_back + LINE_SEPARATOR);
		writer.Write(_roof_angle_bottom_front + LINE_SEPARATOR);
		writer.Write(_roof_angle_bottom_back + LINE_SEPARATOR);
		writer.Write(__designer_name + LINE_SEPARATOR);
		writer.Write(__designer_name_size + LINE_SEPARATOR);
		writer.Write(_box_pattern_special_height_front_left + LINE_SEPARATOR);
		writer.Write(_box_pattern_special_height_front_right + LINE_SEPARATOR);
		writer.Write(_box_pattern_special_height_back_left + LINE_SEPARATOR);
		writer.Write(_box_pattern_special_height_back_right + LINE_SEPARATOR);
		writer.Close();
		Utils.file_copy((string)__image_front_filename.v[0], foldername);
		Utils.file_copy((string)__image_back_filename.v[0], foldername);
		Utils.file_copy((string)__image_left_filename.v[0], foldername);
		Utils.file_copy((string)__image_right_filename.v[0], foldername);
		Utils.file_copy((string)__image_top_filename.v[0], foldername);
		Utils.file_copy((string)__image_roof_front_filename.v[0], foldername);
		Utils.file_copy((string)__image_roof_back_filename.v[0], foldername);
		Utils.file_copy((string)__image_roof_left_filename.v[0], foldername);
		Utils.file_copy((string)__image_roof_right_filename.v[0], foldername);
		Utils.file_copy((string)__image_roof_top_filename.v[0], foldername);
		Utils.file_copy((string)__image_complete_filename.v[0], foldername);
	}

	public virtual IEnumerator import_do(string foldername)
	{
		string filename = foldername + ".info";
		WWW info_file = new WWW("file://" + filename);
		yield return info_file;
		if (info_file.error != null) yield break;
		StringLineReader lines = new StringLineReader(info_file.text, LINE_SEPARATOR);
		// The eleven image names come first, in the same order that export writes them.
		__image_front_filename.v[0] = lines.next;
		__image_back_filename.v[0] = lines.next;
		__image_left_filename.v[0] = lines.next;
		__image_right_filename.v[0] = lines.next;
		__image_top_filename.v[0] = lines.next;
		__image_roof_front_filename.v[0] = lines.next;
		__image_roof_back_filename.v[0] = lines.next;
		__image_roof_left_filename.v[0] = lines.next;
		__image_roof_right_filename.v[0] = lines.next;
		__image_roof_top_filename.v[0] = lines.next;
		__image_complete_filename.v[0] = lines.next;
		// One err holder is shared by all the loads below, so its flags show only whichever load
		// wrote to it last.
		FilenameParameter err = new FilenameParameter();
		StartCoroutine_Auto(user_image(__box_front_obj, foldername + ((string)(__image_front_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_back_obj, foldername + ((string)(__image_back_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_left_obj, foldername + ((string)(__image_left_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_right_obj, foldername + ((string)(__image_right_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_top_obj, foldername + ((string)(__image_top_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_roof_front_obj, foldername + ((string)(__image_roof_front_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_roof_back_obj, foldername + ((string)(__image_roof_back_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_roof_left_obj, foldername + ((string)(__image_roof_left_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_roof_right_obj, foldername + ((string)(__image_roof_right_filename.v[0])), err));
		StartCoroutine_Auto(user_image(__box_roof_top_obj, foldername + ((string)(__image_roof_top_filename.v[0])), err));
		// The complete image is also loaded onto every face. Each face then has two loads writing
		// to the same material, and the texture that remains is the one whose load finishes last.
		foreach (GameObject face in new GameObject[] { __box_front_obj, __box_back_obj, __box_left_obj, __box_right_obj, __box_top_obj, __box_roof_front_obj, __box_roof_back_obj, __box_roof_left_obj, __box_roof_right_obj, __box_roof_top_obj })
			StartCoroutine_Auto(user_image(face, foldername + ((string)(__image_complete_filename.v[0])), err));
		__box_size_width = lines.next;
		__box_size_height = lines.next;
		__box_size_depth = lines.next;
		__box_size_foot_height = lines.next;
		// When the text does not parse, Int32.TryParse gives 0 and Boolean.TryParse gives false,
		// so a bad line replaces the roof settings rather than keeping them.
		Int32.TryParse(lines.next, out _roof_type);
		Boolean.TryParse(lines.next, out _roof_build_from_front);
		_roof_height = lines.next;
		_roof_length_front = lines.next;
		_roof_length_back = lines.next;
		_roof_length_top = lines.next;
		_roof_angle_front = lines.next;
		_roof_angle_back = lines.next;
		_roof_angle_bottom_front = lines.next;
		_roof_angle_bottom_back = lines.next;
		__designer_name = lines.next;
		float size = __designer_name_size;
		// The designer name size changes only when the line parses, so otherwise the current value
		// stays.
		if (Utils.parse_float(lines.next, out size))
			__designer_name_size = size;
		_box_pattern_special_height_front_left = lines.next;
		_box_pattern_special_height_front_right = lines.next;
		_box_pattern_special_height_back_left = lines.next;
		_box_pattern_special_height_back_right = lines.next;
		// The size strings read above take effect only here, through resize. The box is then made
		// visible.
		resize();
		set_visibility(__box_obj, true);
	}

	/// <summary>
	/// error.v2[0] works as a done flag: it is false while the load runs and true at the end.
	/// error.v[0] is set to true when there is no usable texture. An empty name returns at once and
	/// leaves both flags untouched.
	/// </summary>
	public virtual IEnumerator user_image(GameObject obj, string filename, FilenameParameter error)
	{
		if (filename == "") yield break;
		error.v2[0] = false;
		filename = "file://" + filename;
		WWW img = new WWW(filename);
		yield return img;
		if (img.error == null && img.texture != null)
		{
			obj.renderer.material.mainTexture = img.texture;
			if (obj.renderer.material.mainTexture != null) error.v[0] = false;
			else error.v[0] = true;
		}
		else error.v[0] = true;
		error.v2[0] = true;
	}

	/// <summary>
	/// Blanks the stored name as well as the texture, so the face counts as having no image.
	/// </summary>
	public virtual void clear_image(GameObject obj, FilenameParameter filename)
	{
		obj.renderer.material.mainTexture = null;
		filename.v[0] = "";
	}

	/// <summary>
	/// The size strings are in millimetres and are turned into metres for the transform scale. For
	/// example, "300" becomes 0.3.
	/// </summary>
	public virtual bool resize()
	{
		bool found;
		int i;
		if (TEST_VERSION)
		{
			found = false;
			// In the test build, width, height and depth must match together at one index of the
			// three test arrays. Otherwise all three are reset to the entry at index 1.
			for (i = 0; i < __test_box_size_width.Length; i++)
			{
				if (__box_size_width == __test_box_size_width[i] && __box_size_height == __test_box_size_height[i] && __box_size_depth == __test_box_size_depth[i])
				{
					found = true;
					break;
				}
			}
			if (!(found))
			{
				__box_size_width = __test_box_size_width[1];
				__box_size_height = __test_box_size_height[1];
				__box_size_depth = __test_box_size_depth[1];
			}
		}
		float width = mm2m(str2float(__box_size_width));
		float height = mm2m(str2float(__box_size_height));
		float depth = mm2m(str2float(__box_size_depth));
		__box_obj.transform.localScale = new Vector3(width, height, depth);
		float rear_a = mm2m(str2float(_box_pattern_special_height_back_left));
		float rear_b = mm2m(str2float(_box_pattern_special_height_back_right));
		float front_a = mm2m(str2float(_box_pattern_special_height_front_left));
		float front_b = mm2m(str2float(_box_pattern_special_height_front_right));
		// The tallest of the four special heights sets the foot. For example, "50", "80", "0" and
		// "0" give 0.08 m.
		float max_height = Mathf.Max(Mathf.Max(rear_a, rear_b), Mathf.Max(front_a, front_b));
		// The comparison is made after conversion to metres, so 100 here matches an input of
		// "100000".
		if (max_height == 100 || max_height == 0) max_height = 0;
		// The box is lifted by the foot height above positionBoxVertical, using its local
		// position.
		float yinc = max_height + positionBoxVertical;
		Vector3 box_position = __box_obj.transform.localPosition;
		box_position.y = yinc;
		__box_obj.transform.localPosition = box_position;
		__box_foot_obj.transform.localScale = new Vector3(width, max_height, depth);
		// The foot's centre is placed at half its height above positionBoxVertical, using world
		// position. With 0.08 m this puts it at positionBoxVertical + 0.04.
		float foot = max_height * 0.5f + positionBoxVertical;
		Vector3 foot_position = __box_foot_obj.transform.position;
		foot_position.y = foot;
		__box_foot_obj.transform.position = foot_position;
		// The test build always removes the roof before roof_update rebuilds it.
		if (TEST_VERSION) _roof_type = ROOF_STYLE_NONE;
		roof_update(_roof_type);
		return true;
	}

	/// <summary>
	/// The menus and buttons are hidden so they do not appear in the image. Menu and info
	/// visibility are restored to their earlier values, the three buttons are set back to visible,
	/// and the screenshot window stays closed.
	/// </summary>
	public virtual IEnumerator make_screenshot(string filename)
	{
		bool old_menu_visible = __toggle_menu_visible;
		__toggle_menu_visible = false;
		bool old_info_visible = __wnd_info_visible;
		__wnd_info_visible = false;
		__screenshot_button_visible = false;
		__toggle_button_visible = false;
		__wnd_screenshot_visible = false;
		__pattern_button_visible = false;
		// Waiting for the end of the frame lets a frame draw with the controls hidden before the
		// capture is requested.
		yield return new WaitForEndOfFrame();
		Application.CaptureScreenshot(filename + ".jpg");
		__pattern_button_visible = true;
		__toggle_button_visible = true;
		__screenshot_button_visible = true;
		__wnd_info_visible = old_info_visible;
		__toggle_menu_visible = old_menu_visible;
		Application.OpenURL("file://" + filename + ".jpg");
	}

	/// <summary>
	/// Entering pattern view sets a fixed orthographic camera pose. Leaving it only switches back
	/// to perspective and does not restore the earlier transform.
	/// </summary>
	public virtual void toggle_pattern_view()
	{
		__toggle_pattern = !(__toggle_pattern);
		pattern_fold_toggle(_roof_type, __toggle_pattern);
		if (__toggle_pattern)
		{
			Camera.main.orthographicSize = 2;
			Camera.main.orthographic = true;
			Camera.main.transform.localEulerAngles = new Vector3(0, 0, 0);
			Camera.main.transform.localPosition = new Vector3(0, 1.5f, -10f);
			Camera.main.transform.localScale = new Vector3(1, 1, 1);
		}
		else
		{
			Camera.main.orthographic = false;
		}
	}

	/// <summary>
	/// The value comes from Utils.parse_float's out parameter, and its success result is ignored.
	/// </summary>
	public virtual float str2float(string s)
	{
		float f = 0;
		Utils.parse_float(s, out f);
		return f;
	}

	/// <summary>
	/// Millimetres to metres, for example 1500 becomes 1.5.
	/// </summary>
	public virtual float mm2m(float val)
	{
		return val / 1000.0f;
	}

	public virtual float m2mm(float val)
	{
		return val * 1000.0f;
	}

	public virtual float mm2cm(float val)
	{
		return val / 10.0f;
	}

	public virtual float cm2mm(float val)
	{
		return val * 10.0f;
	}

	/// <summary>
	/// GetComponentsInChildren includes obj itself but, with the default arguments, skips inactive
	/// children. The objects stay active and are only hidden.
	/// </summary>
	public virtual void set_visibility(GameObject obj, bool show)
	{
		Component[] comps = obj.GetComponentsInChildren(typeof(Renderer));
		foreach (Renderer r in comps)
		{
			r.enabled = show;
		}
	}

	/// <summary>
	/// Deletes the preferences file and sets __reset_do.
	/// </summary>
	public virtual void reset_save_file()
	{
		__reset_do = true;
		Utils.file_delete(FILE_PREFERENCES);
	}

	public virtual void save_pattern_as_vector_graphic(string filename)
	{
		// Only the XML header and doctype are written here. The method for the current roof type
		// writes the rest, and any other roof type leaves just the header.
		StreamWriter writer = new StreamWriter(filename + ".svg");
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; // SVG numbers take a point
		writer.WriteLine("<?xml version=\"1.0\" standalone=\"no\" ?>");
		writer.WriteLine("<!DOCTYPE svg PUBLIC \"-//W3C//DTD SVG 1.1//EN\" \"http://www.w3.org/Graphics/SVG/1.1/DTD/svg11.dtd\">");
		if (_roof_type == ROOF_STYLE_NONE) save_pattern_as_vector_graphic_no_roof(writer);
		else if (_roof_type == ROOF_STYLE_TRI) save_pattern_as_vector_graphic_tri(writer);
		else if (_roof_type == ROOF_STYLE_BOX) save_pattern_as_vector_graphic_box(writer);
		writer.Close();
		// The earlier culture is restored so other number formatting in the program is not
		// affected.
		CultureInfo.CurrentCulture = culture;
		// The finished file is opened with the system's default handler for ".svg".
		Application.OpenURL("file://" + filename + ".svg");
	}
}
