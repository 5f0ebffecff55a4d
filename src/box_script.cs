/*
 * Holds the shared box dimensions as numeric text, a time-limited trial check and the switch
 * between the assembled 3D box and its flat pattern view, along with the constructor that fills
 * the many instance defaults of this MonoBehaviour. pattern_fold_toggle is the hub: on fold-out it
 * snapshots each face's texture through get_texture, retextures or recolors the faces, and hands
 * off to a fold routine picked by roof style. On fold-in it restores those snapshots and resets
 * each face's rotation and position. Both directions share the __pattern_image_backup_* fields, so
 * a fold-out must come before a fold-in for the right images to come back. trial_check compares
 * the current time with a first-start time kept in PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Text;
using System.Xml;

public partial class box_script : UnityEngine.MonoBehaviour {
    /// <summary>
    /// These info fields are static, so every instance and any other class reads the same values;
    /// each starts empty.
    /// </summary>
    public static string info_ID_Gebiet = System.String.Empty;
    public static string info_ID_Kunde = System.String.Empty;
    public static string info_KVS_Ort = System.String.Empty;
    public static string info_KVS_Strasse = System.String.Empty;
    public static string info_KVS_PLZ = System.String.Empty;
    public static bool show_gps = true;
    public static bool reset_uv_side = true;
    /// <summary>
    /// Roof style codes are matched against the style argument of pattern_fold_toggle: 1 selects
    /// the triangular fold and 2 the box fold.
    /// </summary>
    public static int ROOF_STYLE_TRI = 1;
    public static int ROOF_STYLE_BOX = 2;
    /// <summary>
    /// Per-corner special heights, held as text and starting at "0".
    /// </summary>
    public static string _box_pattern_special_height_front_left = "0";
    public static string _box_pattern_special_height_front_right = "0";
    public static string _box_pattern_special_height_back_left = "0";
    public static string _box_pattern_special_height_back_right = "0";
    /// <summary>
    /// The temp roof lengths start empty, while the committed lengths further down start at "300",
    /// "400" and "20".
    /// </summary>
    public static string _roof_length_front_temp = System.String.Empty;
    public static string _roof_length_back_temp = System.String.Empty;
    public static string _roof_length_top_temp = System.String.Empty;
    /// <summary>
    /// Box sizes are stored as numeric text rather than numbers; the defaults give a box 1000 wide,
    /// 1300 high and 420 deep, with 100 of side overlap.
    /// </summary>
    public static string __box_size_width = "1000";
    public static string __box_size_height = "1300";
    public static string __box_size_depth = "420";
    public static string __box_overlapping_sides = "100";
    /// <summary>
    /// Static initializers run in textual order, so this copies the already set depth "420"; placed
    /// above __box_size_depth it would copy null. The copy happens once, and later changes to the
    /// depth field do not carry over here.
    /// </summary>
    public static string __box_size_depth_top = __box_size_depth;
    public static string _roof_height = "200";
    public static string _roof_length_front = "300";
    public static string _roof_length_back = "400";
    public static string _roof_length_top = "20";
	
	/// <summary>
	/// Returns true while the trial is still running and false once it has run out, and sets
	/// _trial_is_over to match in the expiry and running branches. The first call, with no key
	/// stored yet, records the current time and counts as running. Later calls parse the stored
	/// time, add TRIAL_VERSION_PERIOD_LENGTH days and compare. For example, with a 1-day period, a
	/// call six hours after the first start leaves 0.75 days and stores "0.75" in _trial_days_left.
	/// </summary>
	public virtual bool trial_check()
	{
		if ((PlayerPrefs.HasKey(TRIAL_VERSION_DATE_KEY) != true)) {
			// ToBinary keeps the DateTime kind together with the ticks, so FromBinary below
			// rebuilds the same local time.
			PlayerPrefs.SetString(TRIAL_VERSION_DATE_KEY, System.DateTime.Now.ToBinary().ToString());
			return true;
		} else {
			System.DateTime now = System.DateTime.Now;
			System.Int64 temp_time = default(System.Int64);
			// If the stored text does not parse, temp_time stays 0 and FromBinary gives the
			// earliest DateTime. The end date then lies in the past, and the trial reads as over.
			System.Int64.TryParse(PlayerPrefs.GetString(TRIAL_VERSION_DATE_KEY), out temp_time);
			System.DateTime first_started = System.DateTime.FromBinary(temp_time);
			System.DateTime trial_end_date = first_started.AddDays(TRIAL_VERSION_PERIOD_LENGTH);
			// CompareTo greater than 0 means strictly later, so a call at exactly the end instant
			// still counts as running.
			if (now.CompareTo(trial_end_date) > 0) {
				this._trial_is_over = true;
				return false;
			} else {
				// TotalDays is fractional, so the stored text can carry many decimals, such as
				// "0.3333333" with eight hours left.
				this._trial_days_left = trial_end_date.Subtract(now).TotalDays.ToString();
				this._trial_is_over = false;
				return true;
			}
		}
	}
	
	/// <summary>
	/// Returns the main texture of o's material, or null when there is none. The check uses Unity's
	/// object truth test, which is also false for a destroyed texture, so callers get null rather
	/// than a destroyed reference. o and its renderer must exist.
	/// </summary>
	public virtual UnityEngine.Texture get_texture(UnityEngine.GameObject o)
	{
		if (!o.renderer.material.mainTexture) {
			return null;
		}
		return o.renderer.material.mainTexture;
	}
	
	/// <summary>
	/// Switches between the folded-out pattern (fold_out true) and the assembled box (fold_out
	/// false), and returns 1 in every path. style picks which fold routine runs on fold-out and
	/// whether the top and roof parts are reshown on fold-in.
	/// </summary>
	public virtual int pattern_fold_toggle(int style, bool fold_out)
	{
		// The pattern area info window is shown exactly while the pattern is folded out.
		this.__wnd_pattern_area_info_visible = fold_out;
		if (fold_out) {
			// store backup images + objects
			this.__pattern_image_backup_front = (UnityEngine.Texture2D)this.get_texture(this.__box_front_obj);
			// The snapshots must be taken before the image-off branch below clears these same
			// textures; each cast expects a Texture2D or no texture.
			this.__pattern_image_backup_back = (UnityEngine.Texture2D)this.get_texture(this.__box_back_obj);
			this.__pattern_image_backup_top = (UnityEngine.Texture2D)this.get_texture(this.__box_top_obj);
			this.__pattern_image_backup_right = (UnityEngine.Texture2D)this.get_texture(this.__box_right_obj);
			this.__pattern_image_backup_left = (UnityEngine.Texture2D)this.get_texture(this.__box_left_obj);
			this.__pattern_image_backup_roof_right = (UnityEngine.Texture2D)this.get_texture(this.__box_roof_right_obj);
			this.__pattern_image_backup_roof_left = (UnityEngine.Texture2D)this.get_texture(this.__box_roof_left_obj);
			// The foot is hidden while folded out and shown again on fold-in.
			this.set_visibility(this.__box_foot_obj, false);
			// With images on, the roof pattern pieces take the textures of their roof
			// counterparts, and every tint is white so the textures show in their own colors. With
			// images off, the textures are cleared and each piece gets its own pattern color.
			if (this.__pattern_show_images) {
				// check again if the images are still proper attached
				this.__box_roof_front_pattern.renderer.material.mainTexture = this.get_texture(this.__box_roof_front_obj);
				this.__box_roof_back_pattern.renderer.material.mainTexture = this.get_texture(this.__box_roof_back_obj);
				this.__box_roof_top_pattern.renderer.material.mainTexture = this.get_texture(this.__box_roof_top_obj);
				this.__box_roof_front_pattern.renderer.material.color = UnityEngine.Color.white;
				this.__box_roof_back_pattern.renderer.material.color = UnityEngine.Color.white;
				this.__box_roof_top_pattern.renderer.material.color = UnityEngine.Color.white;
				this.__box_pattern_overlap_right_obj.renderer.material.color = UnityEngine.Color.white;
				this.__box_pattern_overlap_left_obj.renderer.material.color = UnityEngine.Color.white;
				this.__box_pattern_overlap_right_top_obj.renderer.material.color = UnityEngine.Color.white;
				this.__box_pattern_overlap_left_top_obj.renderer.material.color = UnityEngine.Color.white;
			} else {
				// Only the pattern copies of roof front, back and top lose their textures here;
				// the roof objects themselves keep theirs.
				this.__box_roof_front_pattern.renderer.material.mainTexture = null;
				this.__box_roof_back_pattern.renderer.material.mainTexture = null;
				this.__box_roof_top_pattern.renderer.material.mainTexture = null;
				this.__box_roof_front_pattern.renderer.material.color = this.PATTERN_COLOR_ROOF_FRONT;
				this.__box_roof_back_pattern.renderer.material.color = this.PATTERN_COLOR_ROOF_BACK;
				this.__box_roof_top_pattern.renderer.material.color = this.PATTERN_COLOR_TOP;
				// The side roof pieces and main faces are cleared as well; their textures return
				// from the snapshots taken above.
				this.__box_roof_right_obj.renderer.material.mainTexture = null;
				this.__box_roof_left_obj.renderer.material.mainTexture = null;
				this.__box_roof_right_obj.renderer.material.color = this.PATTERN_COLOR_TRI_RIGHT;
				this.__box_roof_left_obj.renderer.material.color = this.PATTERN_COLOR_TRI_LEFT;
				this.__box_pattern_overlap_right_obj.renderer.material.color = this.PATTERN_COLOR_BONUS_RIGHT;
				this.__box_pattern_overlap_left_obj.renderer.material.color = this.PATTERN_COLOR_BONUS_LEFT;
				this.__box_pattern_overlap_right_top_obj.renderer.material.color = this.PATTERN_COLOR_BONUS_RIGHT_TOP;
				this.__box_pattern_overlap_left_top_obj.renderer.material.color = this.PATTERN_COLOR_BONUS_LEFT_TOP;
				this.__box_front_obj.renderer.material.mainTexture = null;
				this.__box_back_obj.renderer.material.mainTexture = null;
				this.__box_top_obj.renderer.material.mainTexture = null;
				this.__box_right_obj.renderer.material.mainTexture = null;
				this.__box_left_obj.renderer.material.mainTexture = null;
				this.__box_front_obj.renderer.material.color = this.PATTERN_COLOR_FRONT;
				this.__box_back_obj.renderer.material.color = this.PATTERN_COLOR_BACK;
				this.__box_top_obj.renderer.material.color = this.PATTERN_COLOR_TOP;
				this.__box_right_obj.renderer.material.color = this.PATTERN_COLOR_RIGHT;
				this.__box_left_obj.renderer.material.color = this.PATTERN_COLOR_LEFT;
			}
			// The overlap strips, labels and other pattern parts are shown in both display modes.
			this.set_visibility(this.__box_pattern_overlap_obj, true);
			this.set_visibility(this.__pattern_texts_obj, true);
			this.set_visibility(this.__pattern_stuff_obj, true);
			// The nested checks mean at most one fold routine runs, and a style matching none of
			// the three constants runs none.
			if (style == ROOF_STYLE_NONE) {
				this.pattern_fold_roof_none();
			} else {
				if (style == ROOF_STYLE_TRI) {
					this.pattern_fold_roof_tri();
				} else {
					if (style == ROOF_STYLE_BOX) {
						this.pattern_fold_roof_box();
					}
				}
			}
		} else {
			// Fold-in puts back the snapshot textures and resets every tint to white, which undoes
			// both display modes.
			this.__box_front_obj.renderer.material.mainTexture = this.__pattern_image_backup_front;
			this.__box_back_obj.renderer.material.mainTexture = this.__pattern_image_backup_back;
			this.__box_top_obj.renderer.material.mainTexture = this.__pattern_image_backup_top;
			this.__box_right_obj.renderer.material.mainTexture = this.__pattern_image_backup_right;
			this.__box_left_obj.renderer.material.mainTexture = this.__pattern_image_backup_left;
			this.__box_front_obj.renderer.material.color = UnityEngine.Color.white;
			this.__box_back_obj.renderer.material.color = UnityEngine.Color.white;
			this.__box_top_obj.renderer.material.color = UnityEngine.Color.white;
			this.__box_right_obj.renderer.material.color = UnityEngine.Color.white;
			this.__box_left_obj.renderer.material.color = UnityEngine.Color.white;
			this.__box_roof_right_obj.renderer.material.mainTexture = this.__pattern_image_backup_roof_right;
			this.__box_roof_left_obj.renderer.material.mainTexture = this.__pattern_image_backup_roof_left;
			this.__box_roof_right_obj.renderer.material.color = UnityEngine.Color.white;
			this.__box_roof_left_obj.renderer.material.color = UnityEngine.Color.white;
			// The pattern-only objects are hidden again and the foot returns.
			this.set_visibility(this.__box_pattern_overlap_obj, false);
			this.set_visibility(this.__box_foot_obj, true);
			this.set_visibility(this.__pattern_stuff_obj, false);
			// The top and roof parts are reshown only for styles other than ROOF_STYLE_NONE;
			// otherwise their visibility is left unchanged here.
			if (style != ROOF_STYLE_NONE) {
				this.set_visibility(this.__box_top_obj, true);
				this.set_visibility(this.__box_roof_top_obj, true);
				this.set_visibility(this.__box_roof_front_obj, true);
				this.set_visibility(this.__box_roof_back_obj, true);
			}
			// The roof pattern copies and labels are hidden whatever the style.
			this.set_visibility(this.__box_roof_front_pattern, false);
			this.set_visibility(this.__box_roof_back_pattern, false);
			this.set_visibility(this.__box_roof_top_pattern, false);
			this.set_visibility(this.__pattern_texts_obj, false);
			// reset boxes
			UnityEngine.Vector3 temp_ea_1 = this.__box_obj.transform.localEulerAngles;
			temp_ea_1.y = 0;
			this.__box_obj.transform.localEulerAngles = temp_ea_1;
			UnityEngine.Vector3 temp_scale_1 = this.__box_top_obj.transform.localScale;
			// The top's y scale goes back to 1 after folding.
			temp_scale_1.y = 1;
			this.__box_top_obj.transform.localScale = temp_scale_1;
			// $////////////////////////////
			// top
			// $////////////////////////////
			// # rotation (270, 0, 0)
			UnityEngine.Vector3 temp_ea_2 = this.__box_top_obj.transform.localEulerAngles;
			// The top returns to x rotation 270 and local y position 1.
			temp_ea_2.x = 270f;
			this.__box_top_obj.transform.localEulerAngles = temp_ea_2;
			UnityEngine.Vector3 temp_pos_1 = this.__box_top_obj.transform.localPosition;
			temp_pos_1.y = 1;
			this.__box_top_obj.transform.localPosition = temp_pos_1;
			// $////////////////////////////
			// front
			// $////////////////////////////
			// # rotation = 0, -180, 0
			UnityEngine.Vector3 temp_ea_5 = this.__box_front_obj.transform.localEulerAngles;
			// z is cleared before y is set, and each step reads the angles fresh, so the second
			// assignment builds on the first.
			temp_ea_5.z = 0;
			this.__box_front_obj.transform.localEulerAngles = temp_ea_5;
			UnityEngine.Vector3 temp_ea_3 = this.__box_front_obj.transform.localEulerAngles;
			temp_ea_3.y = -180;
			this.__box_front_obj.transform.localEulerAngles = temp_ea_3;
			// # postion = 0, 0, 0
			UnityEngine.Vector3 temp_pos_2 = this.__box_front_obj.transform.localPosition;
			temp_pos_2.y = 0;
			this.__box_front_obj.transform.localPosition = temp_pos_2;
			// #///////////////////////////
			// left
			// #///////////////////////////
			// # rotation = 0, -90, 0
			UnityEngine.Vector3 temp_ea_7 = this.__box_left_obj.transform.localEulerAngles;
			// Negative angles are accepted, but Unity reads them back in the 0 to 360 range, so
			// -90 later reads as 270.
			temp_ea_7.y = -90;
			this.__box_left_obj.transform.localEulerAngles = temp_ea_7;
			// # postion = -0.5 , 0, 0
			UnityEngine.Vector3 temp_pos_3 = this.__box_left_obj.transform.localPosition;
			// The left and right faces sit at x -0.5 and 0.5, half a unit on each side of the
			// parent's origin.
			temp_pos_3.x = -0.5f;
			this.__box_left_obj.transform.localPosition = temp_pos_3;
			//#///////////////////////////
			// right
			// #///////////////////////////
			// # rotation = 0, 90, 0
			UnityEngine.Vector3 temp_ea_9 = this.__box_right_obj.transform.localEulerAngles;
			temp_ea_9.y = 90;
			this.__box_right_obj.transform.localEulerAngles = temp_ea_9;
			// # postion = 0.5 , 0, 0
			UnityEngine.Vector3 temp_pos_4 = this.__box_right_obj.transform.localPosition;
			temp_pos_4.x = 0.5f;
			this.__box_right_obj.transform.localPosition = temp_pos_4;
			// #///////////////////////////
			// right-roof
			// #///////////////////////////
			// # rotation = 0, 90, 0
			UnityEngine.Vector3 temp_ea_11 = this.__box_roof_right_obj.transform.localEulerAngles;
			// The side roof pieces get the same rotations and x offsets as the matching side
			// faces.
			temp_ea_11.y = 90;
			this.__box_roof_right_obj.transform.localEulerAngles = temp_ea_11;
			// # postion = 0.5 , 0, 0
			UnityEngine.Vector3 temp_pos_5 = this.__box_roof_right_obj.transform.localPosition;
			temp_pos_5.x = 0.5f;
			this.__box_roof_right_obj.transform.localPosition = temp_pos_5;
			// #///////////////////////////
			// left-roof
			// #///////////////////////////
			// # rotation = 0, -90, 0
			UnityEngine.Vector3 temp_ea_13 = this.__box_roof_left_obj.transform.localEulerAngles;
			temp_ea_13.y = -90;
			this.__box_roof_left_obj.transform.localEulerAngles = temp_ea_13;
			// # postion = -0.5 , 0, 0
			UnityEngine.Vector3 temp_pos_6 = this.__box_roof_left_obj.transform.localPosition;
			temp_pos_6.x = -0.5f;
			this.__box_roof_left_obj.transform.localPosition = temp_pos_6;
		}
		return 1;
	}
	
	/// <summary>
	/// Sets the instance defaults: window rectangles, file name holders, helper objects, pattern
	/// colors, roof and fastening values, and the German UI message texts. Every rectangle is
	/// computed once here from the screen size at construction time.
	/// </summary>
	public box_script()
	{
		this.Kein_Screenshot = true;
		this.Startbild = true;
		this.quit_app = true;
		this.touchspeed = 8f;
		// This centers a 400 by 400 window. On a 1920 by 1080 screen, width/2 - 200 gives x 760
		// and height/2 - 200 gives y 340.
		this.__wnd_start_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 200, UnityEngine.Screen.height / 2 - 200, 400, 400);
		this.localXmlGebiet = new System.Xml.XmlDocument();
		this.localXmlKunden = new System.Xml.XmlDocument();
		// The gebiet and kunden windows are centered the same way at 600 by 600, and the verteiler
		// window at 400 by 400.
		this.__wnd_gebiet_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 300, UnityEngine.Screen.height / 2 - 300, 600, 600);
		this.__wnd_kunden_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 300, UnityEngine.Screen.height / 2 - 300, 600, 600);
		this.__wnd_verteiler_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 200, UnityEngine.Screen.height / 2 - 200, 400, 400);
		this.info_KVS_StrasseNR = System.String.Empty;
		this.info_KVS_Nr = System.String.Empty;
		this.info_KVS_Notiz = System.String.Empty;
		// The reiter strip sits on the left edge, vertically centered: 440 high, starting 220
		// above mid-screen.
		this.__wnd_reiter_rect = new UnityEngine.Rect(0, UnityEngine.Screen.height / 2 - 220, 64, 440);
		// The foto bar runs along the bottom, 50 short of the full width, starting 57 above the
		// lower edge with a height of 64.
		this.__wnd_foto_rect = new UnityEngine.Rect(0, UnityEngine.Screen.height - 57, UnityEngine.Screen.width - 50, 64);
		// The foto modus strip mirrors the reiter strip on the right edge.
		this.__wnd_foto_modus_rect = new UnityEngine.Rect(UnityEngine.Screen.width - 57, UnityEngine.Screen.height / 2 - 220, 64, 440);
		this.__info_window_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 256, UnityEngine.Screen.height / 2 - 64, 512, 128);
		this.__wnd_infoID_rect = new UnityEngine.Rect(0, 0, 256, 32);
		this.positionBoxVertical = 1f;
		this.schnittmusterabstand_boden = 0.5f;
		this.klettband_abschnitt = 1.5f;
		this.Eingabefeld_breite = 60;
		this.Abstand_Bezeichner = 20;
		this.toolbarStrings = new System.String[]{"Einzelbilder", "Ganzes Layout"};
		this.button_height = 20;
		// These three lists start empty and use the UnityScript dynamic array type.
		this.maxSocketFront = new UnityScript.Lang.Array();
		this.maxSocketBack = new UnityScript.Lang.Array();
		this.maxSocketBoth = new UnityScript.Lang.Array();
		this.VERSION = "V1.2";
		this.SC3D_MAGIC = 4012;
		this.DATE = "10. Dezember 2015";
		// Trial length in days for trial_check; with 1, the trial ends 24 hours after the recorded
		// first start.
		this.TRIAL_VERSION_PERIOD_LENGTH = 1;
		this.TEST_VERSION = true;
		this.INFO_STRING = System.String.Empty;
		// trial_check stores the first-start time in PlayerPrefs under this key.
		this.TRIAL_VERSION_DATE_KEY = "70vs2f42CHMAbxmCFEig";
		this.FOLDER_EXPORTIMPORT_DATA = "Resources/";
		this.FOLDER_SAMPLE_IMAGES = "Beispielbilder/";
		this.LINE_SEPARATOR = "^";
		this.USE_LAST_FOLDER = true;
		this.PROJECT_FOLDER = new FilenameParameter();
		this.BOX_ROT_SPEED = 10;
		this.BOX_ROT_DIR_SPEED = 15;
		this._trial_days_left = "10";
		// The main window is anchored 690 above the bottom with a height of 640, which leaves 50
		// pixels below it. The tri options, bilder, screenshot, pattern, box save and both file
		// chooser windows follow the same 50-pixel rule.
		this.__wnd_main_rect = new UnityEngine.Rect(10, UnityEngine.Screen.height - 690, 300, 640);
		this.__wnd_tri_options_rect = new UnityEngine.Rect(320, UnityEngine.Screen.height - 350, 800, 300);
		// (width - 300) / 2 centers a 300-wide window; the trial-over, info, export and warning
		// windows use the same formula with their own heights.
		this.__wnd_trial_over_rect = new UnityEngine.Rect((UnityEngine.Screen.width - 300) / 2, (UnityEngine.Screen.height - 200) / 2, 300, 200);
		this.__wnd_info_rect = new UnityEngine.Rect((UnityEngine.Screen.width - 300) / 2, (UnityEngine.Screen.height - 400) / 2, 300, 400);
		this.__wnd_bilder_rect = new UnityEngine.Rect(320, UnityEngine.Screen.height - 510, 330, 460);
		this.__wnd_screenshot_rect = new UnityEngine.Rect(320, UnityEngine.Screen.height - 438, 450, 388);
		this.__wnd_pattern_rect = new UnityEngine.Rect(320, UnityEngine.Screen.height - 480, 300, 430);
		this.__wnd_settings_rect = new UnityEngine.Rect(320, (UnityEngine.Screen.height - 300) / 2, 300, 250);
		this.__wnd_hd_rect = new UnityEngine.Rect(80, UnityEngine.Screen.height / 2 + 120, 290, 100);
		this.__wnd_box_save_rect = new UnityEngine.Rect(320, UnityEngine.Screen.height - 380, 360, 330);
		this.__wnd_heights_options_rect = new UnityEngine.Rect(320, UnityEngine.Screen.height - 380, 400, 125);
		this.__wnd_export_rect = new UnityEngine.Rect((UnityEngine.Screen.width - 300) / 2, (UnityEngine.Screen.height - 135) / 2, 300, 135);
		// The pattern area info window sits 10 pixels in from the right and bottom edges.
		this.__wnd_pattern_area_info_rect = new UnityEngine.Rect(UnityEngine.Screen.width - 360, UnityEngine.Screen.height - 260, 350, 250);
		this.__toggle_button_visible = true;
		this.__screenshot_button_visible = true;
		this.__pattern_button_visible = true;
		this.__wnd_file_chooser_rect = new UnityEngine.Rect(320, UnityEngine.Screen.height - 550, 400, 500);
		this.__wnd_save_file_chooser_rect = new UnityEngine.Rect(320, UnityEngine.Screen.height - 690, 400, 640);
		this.__wnd_warning_rect = new UnityEngine.Rect((UnityEngine.Screen.width - 300) / 2, (UnityEngine.Screen.height - 200) / 2, 300, 200);
		this.ROOF_SETTINGS_MESSAGE_STR = System.String.Empty;
		this.ROOF_SETTINGS_MESSAGE_OK = "Alles überprüft.";
		this.ROOF_SETTINGS_MESSAGE_NOT_VALIDATED = "Bitte alle Felder ausfüllen.";
		this.ROOF_SETTINGS_MESSAGE_NO_VALUES = "Sie haben keine Werte festgehalten.";
		// The temp roof values start empty, except the bottom front angle, which already matches
		// its committed default of "35" set further down.
		this._roof_build_from_front_temp = true;
		this._roof_height_temp = System.String.Empty;
		this._roof_angle_front_temp = System.String.Empty;
		this._roof_angle_back_temp = System.String.Empty;
		this._roof_angle_bottom_front_temp = "35";
		this._roof_angle_bottom_back_temp = System.String.Empty;
		this.__box_overlapping_top = "100";
		// The _old companions of the overlap and size fields start empty, while the fields
		// themselves hold defaults.
		this.__box_overlapping_sides_old = System.String.Empty;
		this.__box_overlapping_top_old = System.String.Empty;
		this.__box_size_foot_height = "0";
		this.__box_size_width_old = System.String.Empty;
		this.__box_size_height_old = System.String.Empty;
		this.__box_size_depth_old = System.String.Empty;
		this.__box_size_foot_height_old = System.String.Empty;
		this.__box_size_depth_top_old = System.String.Empty;
		this.__designer_name = "Silly Coat";
		this.__designer_name_size = 0.6f;
		this.__warning_magic = "Entschuldigung!\n\nDer letzte Zustand des Programms konnte leider nicht wiederhergestellt werden. Möglicherweise verwenden sie eine neuere Version.\n\nDer Zustand wird beim Beenden automatisch wieder gespeichert, sie müssen nichts weiter machen.";
		this.__trial_over_string = "\nEntschuldigung!\n\n\nIhre Testversion ist leider abgelaufen. Bitte setzten sie sich mit uns in Verbindung:\n\nkontakt@example.com";
		// The file and folder browsers, gps, xml and camera helpers are created once per instance.
		this.ofd = new FileBrowser();
		this.sfd = new FolderBrowser();
		this.__gps = new gps();
		this.xml_ids = new getXMLdata();
		this.mobile_cam = new mobile_camera();
		this.__wnd_gps_rect = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 150, 10, 300, 130);
		this.__gps_data_ausgabe = "Noch sind keine Daten ermittelt worden.";
		// Each face image and the complete image gets a current FilenameParameter, an _old one and
		// an __error_ one.
		this.__image_front_filename = new FilenameParameter();
		this.__image_back_filename = new FilenameParameter();
		this.__image_left_filename = new FilenameParameter();
		this.__image_right_filename = new FilenameParameter();
		this.__image_top_filename = new FilenameParameter();
		this.__image_roof_front_filename = new FilenameParameter();
		this.__image_roof_back_filename = new FilenameParameter();
		this.__image_roof_left_filename = new FilenameParameter();
		this.__image_roof_right_filename = new FilenameParameter();
		this.__image_roof_top_filename = new FilenameParameter();
		this.__image_complete_filename = new FilenameParameter();
		this.__image_complete_filename_old = new FilenameParameter();
		this.__error_image_complete = new FilenameParameter();
		this.__error_image_front = new FilenameParameter();
		this.__image_front_filename_old = new FilenameParameter();
		this.__error_image_back = new FilenameParameter();
		this.__image_back_filename_old = new FilenameParameter();
		this.__error_image_left = new FilenameParameter();
		this.__image_left_filename_old = new FilenameParameter();
		this.__error_image_right = new FilenameParameter();
		this.__image_right_filename_old = new FilenameParameter();
		this.__error_image_top = new FilenameParameter();
		this.__image_top_filename_old = new FilenameParameter();
		this.__image_roof_front_filename_old = new FilenameParameter();
		this.__image_roof_back_filename_old = new FilenameParameter();
		this.__image_roof_left_filename_old = new FilenameParameter();
		this.__image_roof_right_filename_old = new FilenameParameter();
		this.__image_roof_top_filename_old = new FilenameParameter();
		this.__error_image_roof_front = new FilenameParameter();
		this.__error_image_roof_back = new FilenameParameter();
		this.__error_image_roof_left = new FilenameParameter();
		this.__error_image_roof_right = new FilenameParameter();
		this.__error_image_roof_top = new FilenameParameter();
		// The start and project folders default to the same "Resources/" path used for import and
		// export data.
		this.__foldername_start = "Resources/";
		this.__foldername_last = System.String.Empty;
		this.filename = new FilenameParameter();
		this.__screenshot_foldername = new FilenameParameter();
		this.__screenshot_filename = "screenshot";
		this.__box_save_load_foldername = new FilenameParameter();
		this.__box_save_load_filename = new FilenameParameter();
		this.__export_foldername = new FilenameParameter();
		// Pattern colors are RGB, with alpha at 1 from the three-argument constructor. Left pieces
		// lean green and right pieces red, the BONUS overlap tints are brighter versions, and the
		// _TOP overlap variants are darker.
		this.PATTERN_COLOR_TOP = new UnityEngine.Color(0.4f, 0.4f, 0.4f);
		this.PATTERN_COLOR_FRONT = new UnityEngine.Color(0.4f, 0.4f, 0.6f);
		this.PATTERN_COLOR_BACK = new UnityEngine.Color(0.4f, 0.4f, 0.6f);
		this.PATTERN_COLOR_LEFT = new UnityEngine.Color(0.4f, 0.6f, 0.4f);
		this.PATTERN_COLOR_RIGHT = new UnityEngine.Color(0.6f, 0.4f, 0.4f);
		this.PATTERN_COLOR_BONUS_LEFT = new UnityEngine.Color(0.4f, 0.8f, 0.4f);
		this.PATTERN_COLOR_BONUS_RIGHT = new UnityEngine.Color(0.8f, 0.4f, 0.4f);
		this.PATTERN_COLOR_BONUS_LEFT_TOP = new UnityEngine.Color(0.2f, 0.6f, 0.2f);
		this.PATTERN_COLOR_BONUS_RIGHT_TOP = new UnityEngine.Color(0.6f, 0.2f, 0.2f);
		this.PATTERN_COLOR_ROOF_FRONT = new UnityEngine.Color(0.6f, 0.6f, 0.6f);
		this.PATTERN_COLOR_ROOF_BACK = new UnityEngine.Color(0.8f, 0.8f, 0.8f);
		this.PATTERN_COLOR_TRI_LEFT = new UnityEngine.Color(0.4f, 1f, 0.4f);
		this.PATTERN_COLOR_TRI_RIGHT = new UnityEngine.Color(1f, 0.4f, 0.4f);
		this.PATTERN_COLOR_TOP_FRONT = new UnityEngine.Color(0, 0, 0.4f);
		this.PATTERN_COLOR_FOOT = new UnityEngine.Color(0.4f, 0.4f, 0.4f);
		this.PATTERN_COLOR_FOOT_SIDES_LEFT = new UnityEngine.Color(0.3f, 0.35f, 0.3f);
		this.PATTERN_COLOR_FOOT_SIDES_RIGHT = new UnityEngine.Color(0.35f, 0.3f, 0.3f);
		// The tri height and front angle start at "0", matching their _old companions.
		this.__box_tri_height = "0";
		this.__box_tri_height_old = "0";
		this.__box_tri_angle_front = "0";
		this.__box_tri_angle_front_old = "0";
		// The committed roof values start with a front build, zero front and back angles, and a
		// bottom front angle of "35".
		this._roof_build_from_front = true;
		this._roof_angle_front = "0";
		this._roof_angle_back = "0";
		this._roof_angle_bottom_front = "35";
		this._roof_angle_bottom_back = "0";
		// The fastening defaults are kept as text: klettband size 50 at distance 15, and oese size
		// 10 with distances of 100 at bottom and top and 15 at the side. The _temp copies start
		// empty.
		this.__pattern_klettband_size = "50";
		this.__pattern_klettband_distance = "15";
		this.__pattern_oese_size = "10";
		this.__pattern_oese_distance_bottom = "100";
		this.__pattern_oese_distance_top = "100";
		this.__pattern_oese_distance_side = "15";
		this.__pattern_klettband_size_temp = System.String.Empty;
		this.__pattern_klettband_distance_temp = System.String.Empty;
		this.__pattern_oese_size_temp = System.String.Empty;
		this.__pattern_oese_distance_top_temp = System.String.Empty;
		this.__pattern_oese_distance_bottom_temp = System.String.Empty;
		this.__pattern_oese_distance_side_temp = System.String.Empty;
		this.WND_TRI_OPTIONS_WARNING_START = "Geben sie die Dachhöhe und den vorderen Winkel an. Nach einem Klick auf OK werden diese Werte überprüft. Mit der 'Gleichseitiges Dreieck'-Funktion können sie die Eingaben aus der Tiefe der Box berechnen lassen.";
		this.WND_TRI_OPTIONS_WARNING_ANGLE_TOO_BIG = "Der eingegebene Winkel ist zu groß und wurde automatisch auf den maximalen Wert gesetzt.";
		this.WND_TRI_OPTIONS_WARNING_ANGLE_TOO_SMALL = "Der eingegebene Winkel ist zu klein für die Dachhöhe und wurde automatisch auf den minimalen Wert gesetzt.";
		this.WND_TRI_OPTIONS_WARNING_COMPUTED = "Ausgehend von der Tiefe der Box wurde ein Gleichseitiges Dreieck berechnet.";
		// The tri options window opens with the instruction text asking for roof height and front
		// angle.
		this.__wnd_tri_options_warning = this.WND_TRI_OPTIONS_WARNING_START;
		// The window's temp height and angle start at "0", like the committed tri values.
		this.__wnd_tri_options_box_tri_height_temp = "0";
		this.__wnd_tri_options_box_tri_angle_front_temp = "0";
		// Three parallel arrays describe the test boxes, where index i gives one box; index 2, for
		// example, is 1110 wide, 1000 high and 300 deep.
		this.__test_box_size_width = new System.String[]{"480", "780", "1110"};
		this.__test_box_size_height = new System.String[]{"1000", "1000", "1000"};
		this.__test_box_size_depth = new System.String[]{"300", "300", "300"};
		this.__foldername_projects = "Resources/";
		// The roof settings status texts include two that ask for exactly two or exactly three
		// values to be fixed, plus messages for success and failure when the roof is resized.
		this.ROOF_SETTINGS_MESSAGE_NO_ROOF = "Keine Überprüfung notwendig.";
		this.ROOF_SETTINGS_MESSAGE_NOT_IMPLEMENTED = "Diese Funktion ist leider noch nicht implementiert.";
		this.ROOF_SETTINGS_MESSAGE_ALL_USED = "Alle Werte werden festgehalten. Bitte stellen sie sicher, dass die Werte korrekt sind, sonst wird das Dach nicht angezeigt";
		this.ROOF_SETTINGS_MESSAGE_UNKNOWN_ERROR = "Bitte halten sie genau zwei Werte fest.";
		this.ROOF_SETTINGS_MESSAGE_UNKNOWN_ERROR2 = "Bitte halten sie genau drei Werte fest.";
		this.ROOF_SETTINGS_MESSAGE_NOT_POSSIBLE = "Entschuldigung, diese Kobination liefert leider nicht genug Daten um das Dach zu kontruieren. Bitte wählen sie eine andere Kombination.";
		this.ROOF_SETTINGS_MESSAGE_ERROR_RESIZING = "Ein Fehler beim Konstuieren des Daches ist aufgetreten. Möglicherweise lässt sich aus den Werten kein gültiges Dach bilden.";
		this.ROOF_SETTINGS_MESSAGE_SUCCESS_RESIZING = "Das Dach wurde angepasst.";
	}
    
}
