/*
 * Draws the immediate-mode GUI windows of box_script: the area summary of the box pattern, the
 * open and save file dialogs, the trial, info and warning popups, the roof options, the start and
 * site-entry screens, and the side tab bar. The window functions talk to each other only through
 * shared fields: visibility flags such as __wnd_tri_options_visible, the trigger_* tab flags, and
 * settings kept as strings that str2float parses when they are used. The file dialogs are
 * coroutines. Each one raises a visibility flag, waits until its browser object reports that it is
 * finished, writes the result into a FilenameParameter and then replaces the browser. The start
 * screen collects two IDs, the next screen collects the site address, and that screen's next
 * button builds the save folder and file name from both.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;

public partial class box_script : MonoBehaviour
{
    /// <summary>
    /// Lists the faces of the box pattern with their sizes, plus a total area. The full breakdown
    /// is shown only for a box without a roof; the two roof styles show just a title line.
    /// </summary>
    public virtual void wnd_pattern_area_info_func()
    {
        // Each size is stored as a string, parsed with str2float and then passed through
        // Utils.pattern_to_mm. The labels below print these converted values.
        var _real__wnd_pattern_area_info_box_dimensions_front = Utils.pattern_to_mm(str2float(__box_size_width));
        var _real__wnd_pattern_area_info_box_dimensions_depth = Utils.pattern_to_mm(str2float(__box_size_depth));
        var _real__wnd_pattern_area_info_box_dimensions_depth_top = Utils.pattern_to_mm(str2float(__box_size_depth_top));
        var _real__wnd_pattern_area_info_box_dimensions_height = Utils.pattern_to_mm(str2float(__box_size_height));

        // The overlap strip width. It is added to each side face in the area sum, with the box
        // height as its other edge.
        var _real__wnd_pattern_area_info_box_dimensions_lid_lengthOverlap = Utils.pattern_to_mm(str2float(__box_overlapping_sides));

        if (_roof_type == ROOF_STYLE_NONE)
        {
            GUI.Label(new Rect(10, 20, 280, 25), "Fläche des Verteilerkastens - Kein Dach:");
            GUI.Label(new Rect(10, 50, 280, 25), "Vorderseite " + _real__wnd_pattern_area_info_box_dimensions_front + "mm x" + _real__wnd_pattern_area_info_box_dimensions_height + "mm");
            GUI.Label(new Rect(10, 65, 280, 25), "Deckel " + _real__wnd_pattern_area_info_box_dimensions_front + "mm x" + _real__wnd_pattern_area_info_box_dimensions_depth_top +"mm");
            GUI.Label(new Rect(10, 80, 280, 25), "Rückseite " + _real__wnd_pattern_area_info_box_dimensions_front + "mm x" + _real__wnd_pattern_area_info_box_dimensions_height + "mm");
            // This label holds two lines, the side face and its overlap strips (ÜL), so its rect
            // is 50 high instead of 25.
            GUI.Label(new Rect(10, 95, 280, 50), "Rechte Seite " + _real__wnd_pattern_area_info_box_dimensions_depth + "mm x" + _real__wnd_pattern_area_info_box_dimensions_height + "mm\n ÜL: oben "+_real__wnd_pattern_area_info_box_dimensions_depth + "mm x"+_real__wnd_pattern_area_info_box_dimensions_depth_top+ " rechts "+ _real__wnd_pattern_area_info_box_dimensions_lid_lengthOverlap + "mm x" + _real__wnd_pattern_area_info_box_dimensions_height + "mm");
            GUI.Label(new Rect(10, 125, 280, 50), "Linke Seite " + _real__wnd_pattern_area_info_box_dimensions_depth + "mm x" + _real__wnd_pattern_area_info_box_dimensions_height + "mm\n ÜL: oben " + _real__wnd_pattern_area_info_box_dimensions_depth + "mm x"+_real__wnd_pattern_area_info_box_dimensions_depth_top +" links "+ _real__wnd_pattern_area_info_box_dimensions_lid_lengthOverlap + "mm x" + _real__wnd_pattern_area_info_box_dimensions_height + "mm");
            // Sums front and back, the lid, and for both sides the side face, the strip above it
            // and the side overlap strip. For example front 100, height 200, depth_top 50, depth
            // 80 and overlap 10 give 40000 + 5000 + 2 * (16000 + 4000 + 2000) = 89000.
            var _real_wnd_pattern_area_info_box_total_area_calculation = 2 * _real__wnd_pattern_area_info_box_dimensions_front * _real__wnd_pattern_area_info_box_dimensions_height + _real__wnd_pattern_area_info_box_dimensions_front * _real__wnd_pattern_area_info_box_dimensions_depth_top + 2 * (_real__wnd_pattern_area_info_box_dimensions_depth * _real__wnd_pattern_area_info_box_dimensions_height + _real__wnd_pattern_area_info_box_dimensions_depth *  _real__wnd_pattern_area_info_box_dimensions_depth_top + _real__wnd_pattern_area_info_box_dimensions_lid_lengthOverlap * _real__wnd_pattern_area_info_box_dimensions_height);

            // The total is printed without a unit suffix, unlike the face labels above.
            GUI.Label(new Rect(10, 170, 280, 25), "Gesamte Fläche " + _real_wnd_pattern_area_info_box_total_area_calculation);
        }
        else if (_roof_type == ROOF_STYLE_TRI)
        {
            GUI.Label(new Rect(10, 20, 280, 25), "Fläche des Verteilerkastens -Spitzdach:");
        }
        else if (_roof_type == ROOF_STYLE_BOX)
        {
            GUI.Label(new Rect(10, 20, 280, 25), "Fläche des Verteilerkastens -Gebrochenes Dach:");
        }
    }

    /// <summary>
    /// Coroutine for the open-file chooser. Iterator methods cannot take ref or out parameters, so
    /// the chosen path goes back through filename.v[0]. A non-null f asks for the load/save
    /// callback to run after a file is chosen.
    /// </summary>
    public virtual IEnumerator open_file_dialog(FilenameParameter filename, String def, String start, bool ignore_last, System.Object f)
    {
        // Picks the folder the chooser opens in. With ignore_last, or when USE_LAST_FOLDER is off,
        // a non-empty start wins. With USE_LAST_FOLDER on and ignore_last false, the last folder
        // used wins. In every case the fallback is PROJECT_FOLDER.v[0].
        if (ignore_last)
        {
            if (!String.IsNullOrEmpty(start))
            {
                __foldername_start = start;
            }
            else
            {
                __foldername_start = (string)PROJECT_FOLDER.v[0];
            }
        }
        else
        {
            if (USE_LAST_FOLDER)
            {
                if (!String.IsNullOrEmpty(__foldername_last))
                {
                    __foldername_start = __foldername_last;
                }
                else
                {
                    __foldername_start = (string)PROJECT_FOLDER.v[0];
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(start))
                {
                    __foldername_start = start;
                }
                else
                {
                    __foldername_start = (string)PROJECT_FOLDER.v[0];
                }
            }
        }
        // __foldername_start must be set before this flag goes up, because wnd_file_chooser_func
        // passes it to ofd.SelectFile on every draw. The loop then yields one frame at a time
        // until the browser reports it is finished.
        __wnd_file_chooser_visible = true;
        while (!ofd.Finished()) yield return null;
        __wnd_file_chooser_visible = false;

        // On cancel, filename keeps its old value and __foldername_last stays unchanged.
        if (!ofd.Canceled())
        {
            String ret = ofd.GetSelectedFile();
            // An empty selection falls back to the default name def.
            if (ret == string.Empty)
                filename.v[0] = def;
            else
                filename.v[0] = ret;
            // Remembers the browsed folder only when the caller did not ask to ignore it, so the
            // next call can open there.
            if (!ignore_last)
                __foldername_last = ofd.GetCurrentFolder();
            // Unity's Invoke calls box_save_load_file_choosen_func by name one second later. This
            // gives the GUI time to close the chooser first.
            if (!object.ReferenceEquals(f, null))
                Invoke("box_save_load_file_choosen_func", 1);
        }
        // A fresh FileBrowser is made for every run, so the next dialog does not start out in the
        // finished state.
        ofd = new FileBrowser();
    }

    /// <summary>
    /// Drawn while __wnd_file_chooser_visible is set. It keeps driving the browser from the start
    /// folder chosen by open_file_dialog.
    /// </summary>
    public virtual void wnd_file_chooser_func()
    {
        ofd.SelectFile(__foldername_start);

    }

    /// <summary>
    /// Save counterpart of open_file_dialog, driving sfd, a FolderBrowser. It has no callback
    /// parameter.
    /// </summary>
    public virtual IEnumerator save_file_dialog(FilenameParameter filename, String def, String start, bool ignore_last)
    {
        // Every branch sets the same start folder, the projects folder under Application.dataPath.
        // So start, ignore_last and USE_LAST_FOLDER do not change where this dialog opens;
        // ignore_last only decides whether __foldername_last is updated below.
        if (ignore_last)
        {
            if (!String.IsNullOrEmpty(start))
            {
                __foldername_start = Application.dataPath + "/" + __foldername_projects + "/";
            }
            else
            {
                __foldername_start = Application.dataPath + "/" + __foldername_projects + "/";
            }
        }
        else
        {
            if (USE_LAST_FOLDER)
            {
                if (!String.IsNullOrEmpty(__foldername_last))
                {
                    __foldername_start = Application.dataPath + "/" + __foldername_projects + "/";
                }
                else
                {
                    __foldername_start = Application.dataPath + "/" + __foldername_projects + "/";
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(start))
                {
                    __foldername_start = Application.dataPath + "/" + __foldername_projects + "/";
                }
                else
                {
                    __foldername_start = Application.dataPath + "/" + __foldername_projects + "/";
                }
            }
        }
        // Same wait pattern as the open dialog: the flag shows wnd_save_file_func until sfd
        // reports it is finished.
        __wnd_save_file_chooser_visible = true;
        while (!sfd.Finished()) yield return null;
        __wnd_save_file_chooser_visible = false;

        if (!sfd.Canceled())
        {
            String ret = sfd.GetSelectedFile();
            if (ret == string.Empty)
                filename.v[0] = def;
            else
                filename.v[0] = ret;
            if (!ignore_last)
                __foldername_last = sfd.GetCurrentFolder();
        }
        // The browser is replaced after each run, as in open_file_dialog.
        sfd = new FolderBrowser();
    }

    public virtual void wnd_save_file_func()
    {
        // Runs each draw while the save chooser is visible, feeding it the start folder set by
        // save_file_dialog.
        sfd.SelectFile(__foldername_start);

    }

    /// <summary>
    /// Shows the logo and __trial_over_string, with a single button that quits the application.
    /// </summary>
    public virtual void wnd_trial_over_func()
    {
        GUI.DrawTexture(new Rect(2, 2, 64, 64), __info_texture_logo, ScaleMode.ScaleToFit, true);
        // GUI.skin is shared by all windows. The alignment is set back to UpperLeft right after
        // the label, or every later label would be drawn centered.
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(new Rect(10, 20, 280, 150), __trial_over_string);
        GUI.skin.label.alignment = TextAnchor.UpperLeft;
        if (GUI.Button(new Rect(170, 165, 120, 25), "Beenden"))
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// About window: shows the logo, INFO_STRING, a close button and a button that calls
    /// reset_save_file.
    /// </summary>
    public virtual void wnd_info_func()
    {
        GUI.DrawTexture(new Rect(116, 12, 64, 64), __info_texture_logo, ScaleMode.ScaleToFit, true);
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(new Rect(10, 20, 280, 320), INFO_STRING);
        GUI.skin.label.alignment = TextAnchor.UpperLeft;
        // The close button's x position comes from the field Abstand_Bezeichner, not a literal, so
        // it moves if that field changes.
        if (GUI.Button(new Rect(Abstand_Bezeichner, 347, 32, 32), btn_close, STYLE_PLAYER_BUTTONS))
            __wnd_info_visible = false;
        if (GUI.Button(new Rect(100, 347, 190, 23), "Programm zurücksetzen"))
        {
            reset_save_file();
        }
    }

    /// <summary>
    /// Shows the __warning_magic text centered. OK clears __wnd_warning_visible, and only that
    /// flag.
    /// </summary>
    public virtual void wnd_warning_func()
    {
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        GUI.Label(new Rect(10, 20, 280, 160), __warning_magic);
        GUI.skin.label.alignment = TextAnchor.UpperLeft;
        if (GUI.Button(new Rect(130, 170, 40, 23), "OK"))
            __wnd_warning_visible = false;
    }

    /// <summary>
    /// Copies every committed roof setting into its *_temp twin before opening the window. The
    /// window then edits only the temps, and the committed fields change only when a style button
    /// applies a valid result.
    /// </summary>
    public virtual void show_roof_options()
    {
        _roof_type_temp = _roof_type;
        _roof_build_from_front_temp = _roof_build_from_front;
        _roof_height_temp = _roof_height;
        _roof_length_front_temp = _roof_length_front;
        _roof_length_back_temp = _roof_length_back;
        _roof_length_top_temp = _roof_length_top;
        _roof_angle_front_temp = _roof_angle_front;
        _roof_angle_back_temp = _roof_angle_back;
        _roof_angle_bottom_front_temp = _roof_angle_bottom_front;
        _roof_angle_bottom_back_temp = _roof_angle_bottom_back;

        __wnd_tri_options_visible = true;
    }

    /// <summary>
    /// Roof options window with two preset buttons. Each button writes preset values into the
    /// temps, derives the roof geometry, rounds it and commits it to the live fields. The lower
    /// part draws the panel for the current temp style.
    /// </summary>
    public virtual void wnd_roof_options_func(int wid)
    {
        // Preset "Kein Dach": sets the bottom front angle and the top overlap to "0" and switches
        // the temp style to none.
        if (GUI.Button(new Rect(Abstand_Bezeichner, 60, 90, 40), "Kein Dach"))
        {
            _roof_angle_bottom_front_temp = "0";
            _roof_length_top_temp = "0";
            _roof_type_temp = ROOF_STYLE_NONE;

            float _real__height = str2float(_roof_height_temp);
            float _real__length_front = str2float(_roof_length_front_temp);
            float _real__length_back = str2float(_roof_length_back_temp);

            float _real__options_side_depth = str2float(__box_size_depth);
            float _real__angle_front = str2float(_roof_angle_front_temp);
            float _real__angle_front2 = str2float(_roof_angle_bottom_front_temp);
            // The bottom back angle starts at PI / 2, about 1.5708. That is a radian value, stored
            // next to angles that the code elsewhere converts from degrees.
            float _real__angle_back2 = Mathf.PI / 2;
            float _real__overlap_top = str2float(_roof_length_top_temp);
            bool _bool__valid = false;

            // The style was set to ROOF_STYLE_NONE just above, so this first branch is the one
            // taken. The values committed below are the temp values parsed at the top, apart from
            // the two zeros this button wrote.
            if (_roof_type_temp == ROOF_STYLE_NONE)
            {
                _bool__valid = true;
            }
            else if (_roof_type_temp == ROOF_STYLE_TRI)
            {
                if (!string.IsNullOrEmpty(_roof_angle_bottom_front_temp))
                {
                    _real__height = _real__options_side_depth * Mathf.Tan(_real__angle_front2 * Mathf.PI / 180);
                    _real__length_front = Mathf.Sqrt(Mathf.Pow(_real__height, 2) + Mathf.Pow(_real__options_side_depth, 2));
                    _roof_build_from_front_temp = true;
                    _bool__valid = true;
                }
                else
                {
                    _bool__valid = false;
                    ROOF_SETTINGS_MESSAGE_STR = ROOF_SETTINGS_MESSAGE_UNKNOWN_ERROR;
                }
            }
            else if (_roof_type_temp == ROOF_STYLE_BOX)
            {
                if (!string.IsNullOrEmpty(_roof_angle_bottom_front_temp))
                {
                    _real__options_side_depth -= _real__overlap_top;
                    _real__height = _real__options_side_depth * Mathf.Tan(_real__angle_front2 * Mathf.PI / 180);
                    _real__length_back = _real__height;
                    _real__length_front = Mathf.Sqrt(Mathf.Pow(_real__height, 2) + Mathf.Pow(_real__options_side_depth, 2));
                    _real__angle_back2 = Mathf.PI / 2;
                    _roof_build_from_front_temp = true;
                    _bool__valid = true;
                }
            }

            // When the result is valid, each value goes to a string, back through str2float, and
            // is rounded to 3 decimals. For example a height of 70.0211 is stored as "70.021".
            if (_bool__valid)
            {
                _roof_height_temp = _real__height.ToString();
                _roof_length_back_temp = _real__length_back.ToString();
                _roof_length_front_temp = _real__length_front.ToString();
                _roof_angle_bottom_front_temp = _real__angle_front2.ToString();
                _roof_angle_bottom_back_temp = _real__angle_back2.ToString();
                _roof_angle_front_temp = _real__angle_front.ToString();
                _roof_length_top_temp = _real__overlap_top.ToString();

                _roof_height_temp = Math.Round(str2float(_roof_height_temp), 3).ToString();
                _roof_length_front_temp = Math.Round(str2float(_roof_length_front_temp), 3).ToString();
                _roof_length_back_temp = Math.Round(str2float(_roof_length_back_temp), 3).ToString();
                _roof_length_top_temp = Math.Round(str2float(_roof_length_top_temp), 3).ToString();
                _roof_angle_front_temp = Math.Round(str2float(_roof_angle_front_temp), 3).ToString();
                _roof_angle_back_temp = Math.Round(str2float(_roof_angle_back_temp), 3).ToString();
                _roof_angle_bottom_front_temp = Math.Round(str2float(_roof_angle_bottom_front_temp), 3).ToString();
                _roof_angle_bottom_back_temp = Math.Round(str2float(_roof_angle_bottom_back_temp), 3).ToString();

                // Commits the temps to the live roof fields. _roof_settings_validated is cleared
                // so that later code treats the new geometry as not yet checked.
                _roof_type = _roof_type_temp;
                _roof_build_from_front = _roof_build_from_front_temp;
                _roof_height = _roof_height_temp;
                _roof_length_front = _roof_length_front_temp;
                _roof_length_back = _roof_length_back_temp;
                _roof_length_top = _roof_length_top_temp;
                _roof_angle_front = _roof_angle_front_temp;
                _roof_angle_back = _roof_angle_back_temp;
                _roof_angle_bottom_front = _roof_angle_bottom_front_temp;
                _roof_angle_bottom_back = _roof_angle_bottom_back_temp;
                _roof_settings_validated = false;

                // While the pattern view is toggled on, toggle_pattern_view is called once the new
                // roof is committed.
                if (__toggle_pattern)
                    toggle_pattern_view();
            }
        }
        // Preset "Pultdach": bottom front angle "35", top overlap "20", style ROOF_STYLE_BOX. The
        // geometry is then derived from the box depth.
        if (GUI.Button(new Rect(125, 60, 90, 40), "Pultdach"))
        {
            _roof_angle_bottom_front_temp = "35";
            _roof_length_top_temp = "20";

            _roof_type_temp = ROOF_STYLE_BOX;

            float _real__height = str2float(_roof_height_temp);
            float _real__length_front = str2float(_roof_length_front_temp);
            float _real__length_back = str2float(_roof_length_back_temp);

            float _real__options_side_depth = str2float(__box_size_depth);
            float _real__angle_front = str2float(_roof_angle_front_temp);
            float _real__angle_front2 = str2float(_roof_angle_bottom_front_temp);
            float _real__angle_back2 = Mathf.PI / 2;
            float _real__overlap_top = str2float(_roof_length_top_temp);
            bool _bool__valid = false;

            if (_roof_type_temp == ROOF_STYLE_NONE)
            {
                _bool__valid = true;
            }
            else if (_roof_type_temp == ROOF_STYLE_TRI)
            {
                if (!string.IsNullOrEmpty(_roof_angle_bottom_front_temp))
                {
                    _real__height = _real__options_side_depth * Mathf.Tan(_real__angle_front2 * Mathf.PI / 180);
                    _real__length_front = Mathf.Sqrt(Mathf.Pow(_real__height, 2) + Mathf.Pow(_real__options_side_depth, 2));
                    _roof_build_from_front_temp = true;
                    _bool__valid = true;
                }
                else
                {
                    _bool__valid = false;
                    ROOF_SETTINGS_MESSAGE_STR = ROOF_SETTINGS_MESSAGE_UNKNOWN_ERROR;
                }
            }
            else if (_roof_type_temp == ROOF_STYLE_BOX)
            {
                if (!string.IsNullOrEmpty(_roof_angle_bottom_front_temp))
                {
                    // Worked example: with a box depth of 120, the usable depth becomes 100. The
                    // height is 100 * tan(35°) ≈ 70.02, the back length equals that height, and
                    // the front length is sqrt(70.02² + 100²) ≈ 122.08.
                    _real__options_side_depth -= _real__overlap_top;
                    _real__height = _real__options_side_depth * Mathf.Tan(_real__angle_front2 * Mathf.PI / 180);
                    _real__length_back = _real__height;
                    _real__length_front = Mathf.Sqrt(Mathf.Pow(_real__height, 2) + Mathf.Pow(_real__options_side_depth, 2));
                    // The bottom back angle is fixed at PI / 2, so after rounding it is committed
                    // as "1.571".
                    _real__angle_back2 = Mathf.PI / 2;
                    _roof_build_from_front_temp = true;
                    _bool__valid = true;
                }
            }

            if (_bool__valid)
            {
                _roof_height_temp = _real__height.ToString();
                _roof_length_back_temp = _real__length_back.ToString();
                _roof_length_front_temp = _real__length_front.ToString();
                _roof_angle_bottom_front_temp = _real__angle_front2.ToString();
                _roof_angle_bottom_back_temp = _real__angle_back2.ToString();
                _roof_angle_front_temp = _real__angle_front.ToString();
                _roof_length_top_temp = _real__overlap_top.ToString();

                _roof_height_temp = Math.Round(str2float(_roof_height_temp), 3).ToString();
                _roof_length_front_temp = Math.Round(str2float(_roof_length_front_temp), 3).ToString();
                _roof_length_back_temp = Math.Round(str2float(_roof_length_back_temp), 3).ToString();
                _roof_length_top_temp = Math.Round(str2float(_roof_length_top_temp), 3).ToString();
                _roof_angle_front_temp = Math.Round(str2float(_roof_angle_front_temp), 3).ToString();
                _roof_angle_back_temp = Math.Round(str2float(_roof_angle_back_temp), 3).ToString();
                _roof_angle_bottom_front_temp = Math.Round(str2float(_roof_angle_bottom_front_temp), 3).ToString();
                _roof_angle_bottom_back_temp = Math.Round(str2float(_roof_angle_bottom_back_temp), 3).ToString();

                _roof_type = _roof_type_temp;
                _roof_build_from_front = _roof_build_from_front_temp;
                _roof_height = _roof_height_temp;
                _roof_length_front = _roof_length_front_temp;
                _roof_length_back = _roof_length_back_temp;
                _roof_length_top = _roof_length_top_temp;
                _roof_angle_front = _roof_angle_front_temp;
                _roof_angle_back = _roof_angle_back_temp;
                _roof_angle_bottom_front = _roof_angle_bottom_front_temp;
                _roof_angle_bottom_back = _roof_angle_bottom_back_temp;
                _roof_settings_validated = false;
                if (__toggle_pattern)
                    toggle_pattern_view();
            }

        }
        // The window width follows the temp style: 400 for no roof, and 1000 for the shed roof
        // when the info image and its text are shown beside the controls.
        if (_roof_type_temp == ROOF_STYLE_NONE)
        {
            __wnd_tri_options_rect.width = 400;
            GUI.Label(new Rect(25, 20, 360, 60), "Kein Dach");
        }
        else if (_roof_type_temp == ROOF_STYLE_BOX)
        {
            if (__wnd_roof_options_show_info_images)
            {
                __wnd_tri_options_rect.width = 1000;
                GUI.DrawTexture(new Rect(400, 10, 600, 300), __wnd_tri_options_info_box, ScaleMode.StretchToFill);
                GUI.Label(new Rect(410, 300, 580, 80), "Aktuell unterstützte Kombinationen:\n 1) Dachhöhe, Dachlänge vorne, Dachlänge hinten\n 2) Dachhöne, Winkel hinten, Winkel vorne\n 3) Dachhöhe, Winkel vorne, Dachlänge hinten\n 4) Dachhöhe, Winkel vorne, Dachlänge vorne");
            }
            else
            {
                __wnd_tri_options_rect.width = 400;
            }

            GUI.Label(new Rect(25, 20, 360, 60), "Pultdach");
        }

        // Closing hides the window and also clears the roof tab flag, so the side tab does not
        // stay active.
        if (GUI.Button(new Rect(Abstand_Bezeichner, 239, 32, 32), btn_close, STYLE_PLAYER_BUTTONS))
        {
            __wnd_tri_options_visible = false;
            trigger_dach = false;
        }
    }

    /// <summary>
    /// True when the front angle is at most 90 and the back angle is at least 0. For example (90,
    /// 0) passes and (91, 0) fails.
    /// </summary>
    public virtual bool roof_check_angles(float a_f, float a_b)
    {
        return (((a_f <= 90) && (a_b >= 0)));
    }

    /// <summary>
    /// True only if the height is no greater than both slope lengths. For example (5, 5, 6) passes
    /// and (7, 5, 6) fails.
    /// </summary>
    public virtual bool roof_check_height(float h, float l_f, float l_b)
    {
        return (((h <= l_f) && (h <= l_b)));
    }

    /// <summary>
    /// Start screen. Box dragging and camera orbit are switched off on every draw, so the scene
    /// cannot be moved while the IDs are typed.
    /// </summary>
    public virtual void wnd_start_func()
    {
        ((drag_object)__box_obj.GetComponent(typeof(drag_object))).enabled = false;
        ((mouse_orbit)__main_cam.GetComponent(typeof(mouse_orbit))).enabled = false;

        // Opens the area ID list: sets the show, write and reload flags for it and leaves the
        // start screen.
        if (GUI.Button(new Rect(300, 466, 64, 64), img_liste_IDs, "label2"))
        {
            show_gebiet_ids = true;
            write_GebietID = true;
            reload_GebietID = true;
            Startbild = false;

        }

        if (GUI.Button(new Rect(300, 586, 64, 64), img_liste_IDs, "label2"))
        {
            show_kunden_ids = true;
            write_KundenID = true;
            reload_KundenID = true;
            Startbild = false;

        }
        GUI.Label(new Rect(149, 466, 140, 30), "ID Gebiet aus Portal");
        // Both ID fields accept at most 3 characters.
        info_ID_Gebiet = GUI.TextField(new Rect(163, 496, 100, 30), info_ID_Gebiet, 3);
        GUI.Label(new Rect(150, 586, 140, 30), "ID Kunde aus Portal");
        info_ID_Kunde = GUI.TextField(new Rect(163, 616, 100, 30), info_ID_Kunde, 3);



        // Because && short-circuits, the next button is not even drawn until both IDs are
        // non-empty. Pressing it moves on to the site screen and jumps the camera there.
        if ((info_ID_Kunde != string.Empty) && (info_ID_Gebiet != string.Empty) && GUI.Button(new Rect((Screen.width - 256) / 2, 726, 256, 64), dialog_next, "label2"))
        {
            Startbild = false;
            Verteiler = true;
            __toggle_menu_visible = false;
            trigger_box = false;
            mobile_cam.Cam_Jump_Verteiler();


        }







    }

    /// <summary>
    /// Site-entry screen. It takes the address and notes, and can fill them through the GPS helper.
    /// </summary>
    public virtual void wnd_verteiler_func()
    {
        ((drag_object)__box_obj.GetComponent(typeof(drag_object))).enabled = false;
        ((mouse_orbit)__main_cam.GetComponent(typeof(mouse_orbit))).enabled = false;

        if (show_gps)
        {
            // The GPS button clears all six address fields before starting the GPS test coroutine,
            // so stale entries do not mix with new data.
            if (GUI.Button(new Rect(100, 420, 80, 30), "GPS"))
            {
                __gps.gps_on = false;
                show_gps = false;
                info_KVS_Ort = string.Empty;
                info_KVS_Strasse = string.Empty;
                info_KVS_PLZ = string.Empty;
                info_KVS_StrasseNR = string.Empty;
                info_KVS_Nr = string.Empty;
                info_KVS_Notiz = string.Empty;

                StartCoroutine(__gps.gps_test());
            }
        }

        GUI.Label(new Rect(210, 420, 50, 30), __gps.gps_active, gps_gui_style);
        // When the GPS helper has raised gps_on, the location is read once, copied for display,
        // and the flag is cleared again. Without clearing it, the location would be read again on
        // every draw.
        if (__gps.gps_on)
        {
            show_gps = false;
            __gps.gps_location();
            __gps_data_ausgabe = __gps.gps_data;
            __gps.gps_on = false;
        }
        GUI.Label(new Rect(290, 420, 80, 30), __gps_data_ausgabe, gps_gui_style);

        GUI.Label(new Rect(100, 460, 80, 30), "Ort:", "label3");
        info_KVS_Ort = GUI.TextField(new Rect(200, 461, 210, 30), info_KVS_Ort, 32);
        GUI.Label(new Rect(100, 500, 80, 30), "Straße:", "label3");
        info_KVS_Strasse = GUI.TextField(new Rect(200, 501, 210, 30), info_KVS_Strasse, 32);
        GUI.Label(new Rect(100, 540, 85, 30), "Haus-Nr.:", "label3");
        info_KVS_StrasseNR = GUI.TextField(new Rect(200, 541, 210, 30), info_KVS_StrasseNR, 8);
        GUI.Label(new Rect(100, 586, 80, 30), "PLZ:", "label4");
        info_KVS_PLZ = GUI.TextField(new Rect(200, 581, 210, 30), info_KVS_PLZ, 32);
        GUI.Label(new Rect(100, 626, 80, 30), "KVS-Nr:", "label4");
        info_KVS_Nr = GUI.TextField(new Rect(200, 621, 210, 30), info_KVS_Nr, 16);
        GUI.Label(new Rect(100, 666, 80, 30), "Notiz:", "label4");
        info_KVS_Notiz = GUI.TextArea(new Rect(200, 661, 210, 40), info_KVS_Notiz, 256);
        if (GUI.Button(new Rect(28, 726, 256, 64), dialog_back, "label2"))
        {
            Startbild = true;
            Verteiler = false;
            __toggle_menu_visible = false;
            trigger_box = false;
            mobile_cam.Cam_Startposition();
        }


        // The next button is drawn only when the street and city each have at least 3 characters
        // and neither equals gps.msg_ERROR, and the house number is not empty.
        if ((info_KVS_Strasse.Length >= 3) && (info_KVS_Strasse != gps.msg_ERROR) && (info_KVS_Ort.Length >= 3) && (info_KVS_Ort != gps.msg_ERROR) && (info_KVS_StrasseNR.Length > 0) && GUI.Button(new Rect((Screen.width - 256) / 2, 726, 256, 64), dialog_next, "label2"))
        {
            Verteiler = false;
            __toggle_menu_visible = true;
            trigger_box = true;
            mobile_cam.Cam_Jump_3d();
            // Builds the names from the IDs and the address. For area 12, customer 7, street
            // "Hauptstr" and number 5, the folder is dataPath + "/Gbt12__Kd7" and the file name is
            // "Gbt12__Kd7__Hauptstr__5".
            speicherpfad = (Application.dataPath + ("/Gbt" + (info_ID_Gebiet + ("__Kd" + info_ID_Kunde))));
            speicherpfad_mobile_screenshot = "/Gbt" + info_ID_Gebiet + "__Kd" + info_ID_Kunde;
            speichername = "Gbt" + info_ID_Gebiet + "__Kd" + info_ID_Kunde + "__" + info_KVS_Strasse + "__" + info_KVS_StrasseNR;
            __box_save_load_filename.v[0] = speichername;
            // Directory.CreateDirectory also creates missing parent folders and does nothing if
            // the folder already exists, so pressing next again is harmless.
            Directory.CreateDirectory((speicherpfad + "/"));
        }



    }

    /// <summary>
    /// Small banner that shows the two entered IDs over the img_infoID image.
    /// </summary>
    public virtual void wnd_infoID_func()
    {
        GUI.Label(new Rect(0, 0, 256, 32), img_infoID, "label2");
        GUI.Label(new Rect(10, 5, 256, 32), "GebietsID: " + info_ID_Gebiet + "             KundenID: " + info_ID_Kunde);

    }

    /// <summary>
    /// Side tab bar. Each tab button flips its own trigger and clears the other tab triggers, so at
    /// most one of these tabs is active after a click.
    /// </summary>
    public virtual void wnd_reiter_func()
    {
        if (GUI.Button(new Rect(0, 45, 64, 64), reiter_box, "label2"))
        {
            trigger_box = (!trigger_box);
            trigger_gps = false;
            trigger_schnitt = false;
            trigger_dach = false;
            trigger_hd = false;
        }

        if (GUI.Button(new Rect(0, 135, 64, 64), reiter_dach, "label2"))
        {
            trigger_dach = (!trigger_dach);
            trigger_gps = false;
            trigger_schnitt = false;
            trigger_box = false;
            trigger_hd = false;
            // The roof window is always hidden first. It is reopened through show_roof_options,
            // with fresh temps, only when the tab turns on and TEST_VERSION is off.
            __wnd_tri_options_visible = false;
            if (trigger_dach && !TEST_VERSION) show_roof_options();
        }

        if (GUI.Button(new Rect(0, 225, 64, 64), reiter_schnitt, "label2"))
        {
            trigger_schnitt = (!trigger_schnitt);
            trigger_gps = false;
            trigger_box = false;
            trigger_dach = false;
            trigger_hd = false;
            // Copies the hook-and-loop and eyelet settings into their temps, so the pattern window
            // edits copies.
            __pattern_klettband_size_temp = __pattern_klettband_size;
            __pattern_klettband_distance_temp = __pattern_klettband_distance;
            __pattern_oese_size_temp = __pattern_oese_size;
            __pattern_oese_distance_top_temp = __pattern_oese_distance_top;
            __pattern_oese_distance_bottom_temp = __pattern_oese_distance_bottom;
            __pattern_oese_distance_side_temp = __pattern_oese_distance_side;
            // The pattern window is made visible on every click of this tab, including a click
            // that turns trigger_schnitt off.
            __wnd_pattern_visible = true;
        }

        if (GUI.Button(new Rect(0, 315, 64, 64), reiter_hd, "label2"))
        {
            trigger_hd = (!trigger_hd);
            trigger_box = false;
            trigger_schnitt = false;
            trigger_dach = false;
            trigger_gps = false;
        }

    }

}
