/*
 * Declares only the state of the partial MonoBehaviour box_script; it has no methods, and the
 * other partial parts read and write these fields. Public instance fields are serialized by Unity,
 * so their values come from the scene or prefab as set in the Inspector. Private instance fields
 * are not serialized and keep C# defaults (false, 0, null, zeroed structs) until code assigns
 * them. The static fields are shared by every box_script instance and reachable from any class,
 * and they keep their values across scene loads. Several fields are typed object or UnityScript
 * Array, so their contents are late-bound and need casts when read.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public partial class box_script : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Typed object, so any value stored here must be cast back before typed use; as a private
	/// field it starts null and is never saved with the scene.
	/// </summary>
	private object hardwareID;

	/// <summary>
	/// NonSerialized has no effect on a static, because Unity never serializes statics; the single
	/// flag is shared, so two box_script objects in one scene would overwrite each other's value.
	/// </summary>
	[NonSerialized]
	public static bool mouse_over_wnd;

	/// <summary>
	/// Shared static counter that starts at 0 and is not reset when a scene reloads; every instance
	/// and every other script increments or reads the same value.
	/// </summary>
	[NonSerialized]
	public static int photo_inkrement;

	/// <summary>
	/// Private bools like this one start false and are not stored in the scene, so every run begins
	/// with them cleared unless code sets them.
	/// </summary>
	private bool Kein_Screenshot;

	private bool Startbild;

	private bool Verteiler;

	private bool quit_app;

	/// <summary>
	/// Public Texture fields are filled by assigning assets in the Inspector; any left empty there
	/// are null at run time, and drawing with them needs that reference set.
	/// </summary>
	public UnityEngine.Texture btn_reload;

	private float touchspeed;

	/// <summary>
	/// Rect is a struct, so an unassigned rectangle here is x=0, y=0, width=0, height=0 rather than
	/// null.
	/// </summary>
	private UnityEngine.Rect __wnd_start_rect;

	public UnityEngine.Texture dialog_next;

	public UnityEngine.Texture dialog_back;

	public UnityEngine.Texture btn_back;

	public UnityEngine.Texture img_liste_IDs;

	/// <summary>
	/// Declared object, unlike the string field speicherpfad further down, so using it as a path
	/// needs a cast; it is shared static state and null until assigned.
	/// </summary>
	[NonSerialized]
	public static object xml_speicherpfad;

	private bool show_gebiet_ids;

	/// <summary>
	/// XmlDocument from System.Xml; it is null until constructed, so it must be created and loaded
	/// before any node is read from it.
	/// </summary>
	private System.Xml.XmlDocument localXmlGebiet;

	private System.Xml.XmlDocument localXmlKunden;

	private UnityEngine.Rect __wnd_gebiet_rect;

	private UnityEngine.Rect __wnd_kunden_rect;

	private bool show_kunden_ids;

	/// <summary>
	/// Private reference to a getXMLdata object; Unity does not fill it from the scene, so code
	/// must create or look it up before use.
	/// </summary>
	private getXMLdata xml_ids;

	private bool write_GebietID;

	private bool reload_GebietID;

	private bool write_KundenID;

	private bool reload_KundenID;

	private UnityEngine.Vector2 scrollPosition;

	/// <summary>
	/// Touch is a struct, so this field holds a copy of the touch data taken when it was assigned;
	/// it does not follow the finger afterwards and must be re-read each frame to stay current.
	/// </summary>
	private UnityEngine.Touch touch;

	private UnityEngine.Rect __wnd_verteiler_rect;

	private string info_KVS_StrasseNR;

	private string info_KVS_Nr;

	private string info_KVS_Notiz;

	private UnityEngine.Rect __wnd_reiter_rect;

	private UnityEngine.Rect __wnd_foto_rect;

	private UnityEngine.Rect __wnd_foto_modus_rect;

	public UnityEngine.Texture btn_foto_schiessen;

	public UnityEngine.Texture btn_foto_speichern;

	public UnityEngine.Texture btn_foto_fortsetzen;

	private int box_war_an;

	private bool foto_modus;

	/// <summary>
	/// Public static flag shared by all instances and any other script; it starts false and is not
	/// stored with the scene.
	/// </summary>
	[NonSerialized]
	public static bool preview;

	public UnityEngine.Texture info_foto_saved;

	private bool info_foto_saved_bool;

	private UnityEngine.Rect __info_window_rect;

	public UnityEngine.Texture img_infoID;

	private UnityEngine.Rect __wnd_infoID_rect;

	private bool trigger_box;

	private bool trigger_gps;

	private bool trigger_dach;

	private bool trigger_schnitt;

	private bool trigger_hd;

	/// <summary>
	/// Public, so Unity serializes it and its value comes from the scene or prefab data for each
	/// instance.
	/// </summary>
	public float positionBoxVertical;

	private float schnittmusterabstand_boden;

	private float klettband_abschnitt;

	private int Eingabefeld_breite;

	private int Abstand_Bezeichner;

	/// <summary>
	/// These static strings are null until assigned, and one assignment changes them for every
	/// instance at once.
	/// </summary>
	[NonSerialized]
	public static string speicherpfad;

	[NonSerialized]
	public static string speicherpfad_mobile_screenshot;

	[NonSerialized]
	public static string speichername;

	public UnityEngine.Texture btn_quit;

	public UnityEngine.Texture btn_close;

	public UnityEngine.Texture btn_info;

	public UnityEngine.Texture btn_save;

	public UnityEngine.Texture btn_up;

	public UnityEngine.Texture reiter_box;

	public UnityEngine.Texture reiter_dach;

	public UnityEngine.Texture reiter_schnitt;

	public UnityEngine.Texture reiter_gps;

	public UnityEngine.Texture reiter_hd;

	public UnityEngine.Texture reiter_cam;

	public UnityEngine.Texture mobile_save;

	public UnityEngine.Texture mobile_load;

	public UnityEngine.Texture reiter_box_active;

	public UnityEngine.Texture reiter_dach_active;

	public UnityEngine.Texture reiter_schnitt_active;

	public UnityEngine.Texture reiter_gps_active;

	public UnityEngine.Texture reiter_hd_active;

	private string pfadausgabe;

	private string installationspfad;

	private UnityEngine.GUIContent info_content;

	private UnityEngine.GUIContent quit_content;

	private int toolbarInt;

	/// <summary>
	/// Null until an array is allocated; any code that indexes it, or pairs it with toolbarInt,
	/// needs the array to exist first.
	/// </summary>
	private string[] toolbarStrings;

	private int button_height;

	/// <summary>
	/// Public GUISkin reference set in the Inspector; null if none was assigned there.
	/// </summary>
	public UnityEngine.GUISkin DefaultSkin;

	private uv_transformation uv_layout;

	/// <summary>
	/// Null until assigned. If it is filled from Mesh.uv it holds a copy, so changes reach a mesh
	/// only after the array is assigned back to that mesh's uv property.
	/// </summary>
	private UnityEngine.Vector2[] uvs;

	/// <summary>
	/// These Mesh fields are private and not serialized, so all ten start null and must be assigned
	/// in code before their vertices or UVs are touched.
	/// </summary>
	private UnityEngine.Mesh box_front_mesh;

	private UnityEngine.Mesh box_back_mesh;

	private UnityEngine.Mesh box_top_mesh;

	private UnityEngine.Mesh box_left_mesh;

	private UnityEngine.Mesh box_right_mesh;

	private UnityEngine.Mesh roof_front_mesh;

	private UnityEngine.Mesh roof_back_mesh;

	private UnityEngine.Mesh roof_top_mesh;

	private UnityEngine.Mesh roof_left_mesh;

	private UnityEngine.Mesh roof_right_mesh;

	/// <summary>
	/// The pattern, relSize and relOffset floats all start at 0 and are not serialized, so they
	/// carry no meaningful value until code computes them.
	/// </summary>
	private float pattern_x_width;

	private float pattern_y_height;

	private float rel_socket_front_left_height;

	private float rel_socket_front_right_height;

	private float relSizeX_front;

	private float relSizeX_back;

	private float relSizeX_top;

	private float relSizeX_left;

	private float relSizeX_right;

	private float relSizeX_uleft;

	private float relSizeX_uright;

	private float relSizeY_front;

	private float relSizeY_back;

	private float relSizeY_top;

	private float relSizeY_left;

	private float relSizeY_right;

	private float relSizeY_sfront;

	private float relSizeY_sback;

	private float relSizeY_sboth;

	private float relSizeX_roof_front;

	private float relSizeX_roof_back;

	private float relSizeX_roof_top;

	private float relSizeX_roof_right;

	private float relSizeX_roof_left;

	private float relSizeX_roof_left2;

	private float relSizeY_roof_front;

	private float relSizeY_roof_back;

	private float relSizeY_roof_top;

	private float relSizeY_roof_right;

	private float relSizeY_roof_left;

	private float relOffsetX_front;

	private float relOffsetY_front;

	private float relOffsetY_front2;

	private float relOffsetX_back;

	private float relOffsetY_back;

	private float relOffsetX_top;

	private float relOffsetY_top;

	private float relOffsetX_left;

	private float relOffsetY_left;

	private float relOffsetX_right;

	private float relOffsetY_right;

	private float relOffsetX_uleft;

	private float relOffsetY_uleft;

	private float relOffsetX_uleft_top;

	private float relOffsetY_uleft_top;

	private float relOffsetX_uright;

	private float relOffsetY_uright;

	private float relOffsetX_uright_top;

	private float relOffsetY_uright_top;

	private float relOffsetX_roof_right;

	private float relOffsetY_roof_right;

	private float relOffsetX_roof_left;

	private float relOffsetY_roof_left;

	private float relOffsetX_roof_back;

	private float relOffsetX_roof_top;

	private float relOffsetX_roof_front;

	private float relOffsetY_roof_back;

	private float relOffsetY_roof_top;

	private float relOffsetY_roof_front;

	/// <summary>
	/// These saved-UV fields are typed object; any code that reads one back as a Vector2 array
	/// needs a cast, and each starts null.
	/// </summary>
	private object uvs_box_front_save;

	private object uvs_box_back_save;

	private object uvs_box_top_save;

	private object uvs_box_left_save;

	private object uvs_box_right_save;

	private object uvs_roof_front_save;

	private object uvs_roof_back_save;

	private object uvs_roof_top_save;

	private object uvs_roof_left_save;

	private object uvs_roof_right_save;

	/// <summary>
	/// UnityScript's dynamic Array stores its elements as object and grows as items are added;
	/// these three fields start null and must be constructed before use.
	/// </summary>
	private UnityScript.Lang.Array maxSocketFront;

	private UnityScript.Lang.Array maxSocketBack;

	private UnityScript.Lang.Array maxSocketBoth;

	/// <summary>
	/// A private field whose name differs only in underscores from the public _box_rot_auto below;
	/// the two are independent, so setting one in the Inspector does not change this one.
	/// </summary>
	private bool __box_rot_auto;

	private string VERSION;

	private int SC3D_MAGIC;

	private string DATE;

	/// <summary>
	/// Public, so this bool and the two fields after it are set per instance in the Inspector and
	/// saved with the scene.
	/// </summary>
	public bool TRIAL_VERSION;

	public int TRIAL_VERSION_PERIOD_LENGTH;

	public bool TEST_VERSION;

	private string INFO_STRING;

	private string TRIAL_VERSION_DATE_KEY;

	/// <summary>
	/// Public reference to a MegaGrab component; null unless linked in the Inspector or assigned in
	/// code.
	/// </summary>
	public MegaGrab _capture_script;

	private bool __screenshot_highres;

	/// <summary>
	/// No initializer here, so this starts at 0, as does the static _roof_type further down; until
	/// either is assigned, the two compare equal.
	/// </summary>
	[NonSerialized]
	public static int ROOF_STYLE_NONE;

	private string FOLDER_PLAYER;

	private string FOLDER_EXPORTIMPORT_DATA;

	private string FOLDER_SAMPLE_IMAGES;

	private string FILE_PREFERENCES;

	private string FILE_PREFERENCES_DEFAULT;

	private string LINE_SEPARATOR;

	private bool USE_LAST_FOLDER;

	/// <summary>
	/// Unity serializes public GUIStyle fields, so this style's fonts, colors and padding are
	/// edited in the Inspector and stored with the scene.
	/// </summary>
	public UnityEngine.GUIStyle STYLE_PLAYER_BUTTONS;

	private FilenameParameter PROJECT_FOLDER;

	/// <summary>
	/// Public ints serialized per instance; whatever the Inspector holds is what code reads at run
	/// time.
	/// </summary>
	public int BOX_ROT_SPEED;

	public int BOX_ROT_DIR_SPEED;

	public UnityEngine.Texture PATTERN_TEXTURE;

	private bool _trial_is_over;

	private string _trial_days_left;

	/// <summary>
	/// Public and serialized, so its starting value comes from the scene; it is a separate variable
	/// from the private __box_rot_auto above.
	/// </summary>
	public bool _box_rot_auto;

	/// <summary>
	/// Public scene references; each GameObject field in this block is null unless linked in the
	/// Inspector or assigned in code.
	/// </summary>
	public UnityEngine.Camera __main_cam;

	public UnityEngine.GameObject __box_obj;

	public UnityEngine.GameObject __box_front_obj;

	public UnityEngine.GameObject __box_back_obj;

	public UnityEngine.GameObject __box_left_obj;

	public UnityEngine.GameObject __box_right_obj;

	public UnityEngine.GameObject __box_top_obj;

	public UnityEngine.GameObject __box_roof_obj;

	public UnityEngine.GameObject __box_roof_front_obj;

	public UnityEngine.GameObject __box_roof_back_obj;

	public UnityEngine.GameObject __box_roof_left_obj;

	public UnityEngine.GameObject __box_roof_right_obj;

	public UnityEngine.GameObject __box_roof_top_obj;

	public UnityEngine.GameObject __box_roof_front_pattern;

	public UnityEngine.GameObject __box_roof_back_pattern;

	public UnityEngine.GameObject __box_roof_top_pattern;

	public UnityEngine.GameObject __box_pattern_overlap_obj;

	public UnityEngine.GameObject __box_pattern_overlap_left_obj;

	public UnityEngine.GameObject __box_pattern_overlap_left_top_obj;

	public UnityEngine.GameObject __box_pattern_overlap_right_obj;

	public UnityEngine.GameObject __box_pattern_overlap_right_top_obj;

	/// <summary>
	/// Public bool that Unity serializes, so its starting state comes from the scene rather than
	/// from C# defaults.
	/// </summary>
	public bool __box_pattern_is_open;

	/// <summary>
	/// Shared static flag; it starts false and is visible to every script through box_script.
	/// </summary>
	[NonSerialized]
	public static bool __toggle_menu_visible;

	/// <summary>
	/// Each Rect here sits beside a matching bool; the bools in this group are private and start
	/// false.
	/// </summary>
	private UnityEngine.Rect __wnd_main_rect;

	private bool __wnd_main_top_visible;

	private UnityEngine.Rect __wnd_tri_options_rect;

	private bool __wnd_tri_options_visible;

	public UnityEngine.Texture2D __wnd_tri_options_info_tri;

	public UnityEngine.Texture2D __wnd_tri_options_info_box;

	private bool __wnd_roof_options_show_info_images;

	private UnityEngine.Rect __wnd_trial_over_rect;

	private UnityEngine.Rect __wnd_info_rect;

	private bool __wnd_info_visible;

	private UnityEngine.Rect __wnd_bilder_rect;

	private bool __wnd_bilder_visible;

	private UnityEngine.Rect __wnd_screenshot_rect;

	private bool __wnd_screenshot_visible;

	private UnityEngine.Rect __wnd_pattern_rect;

	private bool __wnd_pattern_visible;

	private UnityEngine.Rect __wnd_settings_rect;

	private bool __wnd_settings_visible;

	private UnityEngine.Rect __wnd_hd_rect;

	private UnityEngine.Rect __wnd_box_save_rect;

	private bool __wnd_box_save_visible;

	private UnityEngine.Rect __wnd_heights_options_rect;

	private bool __wnd_heights_options_visible;

	private UnityEngine.Rect __wnd_export_rect;

	private bool __wnd_export_visible;

	private UnityEngine.Rect __wnd_pattern_area_info_rect;

	private bool __wnd_pattern_area_info_visible;

	private bool __toggle_button_visible;

	private bool __screenshot_button_visible;

	private bool __pattern_button_visible;

	private UnityEngine.Rect __wnd_file_chooser_rect;

	private bool __wnd_file_chooser_visible;

	private UnityEngine.Rect __wnd_save_file_chooser_rect;

	private bool __wnd_save_file_chooser_visible;

	private UnityEngine.Rect __wnd_warning_rect;

	private bool __wnd_warning_visible;

	/// <summary>
	/// These message strings are private and start null; they hold text only after code assigns
	/// them.
	/// </summary>
	private string ROOF_SETTINGS_MESSAGE_STR;

	private string ROOF_SETTINGS_MESSAGE_OK;

	private string ROOF_SETTINGS_MESSAGE_NOT_VALIDATED;

	private string ROOF_SETTINGS_MESSAGE_NO_VALUES;

	private bool _roof_settings_validated;

	private bool _roof_settings_use_height;

	private bool _roof_settings_use_length_front;

	private bool _roof_settings_use_length_back;

	private bool _roof_settings_use_length_top;

	private bool _roof_settings_use_angle_front;

	private bool _roof_settings_use_angle_back;

	private bool _roof_settings_use_angle_bottom_front;

	private bool _roof_settings_use_angle_bottom_back;

	/// <summary>
	/// The _temp fields are separate from their non-temp counterparts (_roof_type,
	/// _roof_angle_front and others), so a value held in one is not seen in the other until code
	/// copies it across.
	/// </summary>
	private int _roof_type_temp;

	private bool _roof_build_from_front_temp;

	private string _roof_height_temp;

	private string _roof_angle_front_temp;

	private string _roof_angle_back_temp;

	private string _roof_angle_bottom_front_temp;

	private string _roof_angle_bottom_back_temp;

	public UnityEngine.GameObject __box_foot_obj;

	private string __box_overlapping_top;

	private string __box_overlapping_sides_old;

	private string __box_overlapping_top_old;

	private string __box_size_foot_height;

	private string __box_size_width_old;

	private string __box_size_height_old;

	private string __box_size_depth_old;

	private string __box_size_foot_height_old;

	private string __box_size_depth_top_old;

	private string __designer_name;

	public UnityEngine.GameObject __designer_text_anchor;

	public UnityEngine.GameObject __designer_text_obj;

	/// <summary>
	/// Typed as the base Component, so reaching members of a specific component type stored here
	/// needs a cast or GetComponent of that type.
	/// </summary>
	private UnityEngine.Component __designer_text_obj_mesh;

	private float __designer_name_size;

	private string __warning_magic;

	private string __trial_over_string;

	/// <summary>
	/// Private references to FileBrowser and FolderBrowser objects; neither is filled by Unity, so
	/// both start null.
	/// </summary>
	private FileBrowser ofd;

	private FolderBrowser sfd;

	private mobile_camera mobile_cam;

	/// <summary>
	/// Shared static bool; one assignment changes it for every instance at once.
	/// </summary>
	[NonSerialized]
	public static bool mobile_cam_switch;

	/// <summary>
	/// Public GUIStyle serialized with the scene and edited in the Inspector, like
	/// STYLE_PLAYER_BUTTONS.
	/// </summary>
	public UnityEngine.GUIStyle gps_gui_style;

	/// <summary>
	/// Private reference to a gps object; it is null until code creates or finds it.
	/// </summary>
	private gps __gps;

	private UnityEngine.Rect __wnd_gps_rect;

	private string __gps_data_ausgabe;

	public UnityEngine.Texture __info_texture_logo;

	private FilenameParameter __image_front_filename;

	private FilenameParameter __image_back_filename;

	private FilenameParameter __image_left_filename;

	private FilenameParameter __image_right_filename;

	private FilenameParameter __image_top_filename;

	private FilenameParameter __image_roof_front_filename;

	private FilenameParameter __image_roof_back_filename;

	private FilenameParameter __image_roof_left_filename;

	private FilenameParameter __image_roof_right_filename;

	private FilenameParameter __image_roof_top_filename;

	private FilenameParameter __image_complete_filename;

	private FilenameParameter __image_complete_filename_old;

	private FilenameParameter __error_image_complete;

	private FilenameParameter __error_image_front;

	private FilenameParameter __image_front_filename_old;

	private FilenameParameter __error_image_back;

	private FilenameParameter __image_back_filename_old;

	private FilenameParameter __error_image_left;

	private FilenameParameter __image_left_filename_old;

	private FilenameParameter __error_image_right;

	private FilenameParameter __image_right_filename_old;

	private FilenameParameter __error_image_top;

	private FilenameParameter __image_top_filename_old;

	private FilenameParameter __image_roof_front_filename_old;

	private FilenameParameter __image_roof_back_filename_old;

	private FilenameParameter __image_roof_left_filename_old;

	private FilenameParameter __image_roof_right_filename_old;

	private FilenameParameter __image_roof_top_filename_old;

	private FilenameParameter __error_image_roof_front;

	private FilenameParameter __error_image_roof_back;

	private FilenameParameter __error_image_roof_left;

	private FilenameParameter __error_image_roof_right;

	private FilenameParameter __error_image_roof_top;

	private string __foldername_start;

	private string __foldername_last;

	private FilenameParameter filename;

	private FilenameParameter __screenshot_foldername;

	private string __screenshot_filename;

	private FilenameParameter __box_save_load_foldername;

	private FilenameParameter __box_save_load_filename;

	private FilenameParameter __export_foldername;

	private bool __toggle_pattern;

	public UnityEngine.GameObject __box_center_obj;

	private bool __reset_do;

	/// <summary>
	/// Color is a struct, so each of these private colors starts as (0,0,0,0), fully transparent
	/// black, until code sets it.
	/// </summary>
	private UnityEngine.Color PATTERN_COLOR_TOP;

	private UnityEngine.Color PATTERN_COLOR_FRONT;

	private UnityEngine.Color PATTERN_COLOR_BACK;

	private UnityEngine.Color PATTERN_COLOR_LEFT;

	private UnityEngine.Color PATTERN_COLOR_RIGHT;

	private UnityEngine.Color PATTERN_COLOR_BONUS_LEFT;

	private UnityEngine.Color PATTERN_COLOR_BONUS_RIGHT;

	private UnityEngine.Color PATTERN_COLOR_BONUS_LEFT_TOP;

	private UnityEngine.Color PATTERN_COLOR_BONUS_RIGHT_TOP;

	private UnityEngine.Color PATTERN_COLOR_ROOF_FRONT;

	private UnityEngine.Color PATTERN_COLOR_ROOF_BACK;

	private UnityEngine.Color PATTERN_COLOR_TRI_LEFT;

	private UnityEngine.Color PATTERN_COLOR_TRI_RIGHT;

	private UnityEngine.Color PATTERN_COLOR_TOP_FRONT;

	private UnityEngine.Color PATTERN_COLOR_FOOT;

	private UnityEngine.Color PATTERN_COLOR_FOOT_SIDES_LEFT;

	private UnityEngine.Color PATTERN_COLOR_FOOT_SIDES_RIGHT;

	private bool __pattern_show_images;

	private string __box_tri_height;

	private string __box_tri_height_old;

	private string __box_tri_angle_front;

	private string __box_tri_angle_front_old;

	/// <summary>
	/// Static and shared, so only one roof type value exists for all instances; it starts at 0.
	/// </summary>
	[NonSerialized]
	public static int _roof_type;

	private bool _roof_build_from_front;

	private string _roof_angle_front;

	private string _roof_angle_back;

	private string _roof_angle_bottom_front;

	private string _roof_angle_bottom_back;

	public UnityEngine.GameObject __pattern_texts_obj;

	public UnityEngine.GameObject __pattern_text_back_obj;

	public UnityEngine.GameObject __pattern_text_front_obj;

	public UnityEngine.GameObject __pattern_text_left_obj;

	public UnityEngine.GameObject __pattern_text_right_obj;

	public UnityEngine.GameObject __pattern_text_top_obj;

	public UnityEngine.GameObject __pattern_text_roof_front_obj;

	public UnityEngine.GameObject __pattern_text_roof_top_obj;

	public UnityEngine.GameObject __pattern_text_overlapping_left_obj;

	public UnityEngine.GameObject __pattern_text_overlapping_right_obj;

	public UnityEngine.GameObject __pattern_text_overlapping_left_top_obj;

	public UnityEngine.GameObject __pattern_text_overlapping_right_top_obj;

	public UnityEngine.GameObject __pattern_text_tri_left_obj;

	public UnityEngine.GameObject __pattern_text_tri_right_obj;

	public UnityEngine.GameObject __pattern_text_foot_obj;

	public UnityEngine.GameObject __pattern_text_foot_front_obj;

	public UnityEngine.GameObject __pattern_text_foot_left_obj;

	public UnityEngine.GameObject __pattern_text_foot_right_obj;

	public UnityEngine.GameObject __pattern_stuff_obj;

	public UnityEngine.GameObject __pattern_stuff_oese_left1_obj;

	public UnityEngine.GameObject __pattern_stuff_oese_left2_obj;

	public UnityEngine.GameObject __pattern_stuff_oese_left3_obj;

	public UnityEngine.GameObject __pattern_stuff_oese_right1_obj;

	public UnityEngine.GameObject __pattern_stuff_oese_right2_obj;

	public UnityEngine.GameObject __pattern_stuff_oese_right3_obj;

	public UnityEngine.GameObject __pattern_stuff_band_left_obj;

	public UnityEngine.GameObject __pattern_stuff_band_right_obj;

	public UnityEngine.GameObject __pattern_stuff_foot_back_obj;

	public UnityEngine.GameObject __pattern_stuff_foot_front_obj;

	public UnityEngine.GameObject __pattern_stuff_foot_left_obj;

	public UnityEngine.GameObject __pattern_stuff_foot_right_obj;

	/// <summary>
	/// Public strings are serialized by Unity, so these pattern values load from the scene; the
	/// _temp fields below are separate copies of the same set.
	/// </summary>
	public string __pattern_klettband_size;

	public string __pattern_klettband_distance;

	public string __pattern_oese_size;

	public string __pattern_oese_distance_bottom;

	public string __pattern_oese_distance_top;

	public string __pattern_oese_distance_side;

	public string __pattern_klettband_size_temp;

	public string __pattern_klettband_distance_temp;

	public string __pattern_oese_size_temp;

	public string __pattern_oese_distance_top_temp;

	public string __pattern_oese_distance_bottom_temp;

	public string __pattern_oese_distance_side_temp;

	private string WND_TRI_OPTIONS_WARNING_START;

	private string WND_TRI_OPTIONS_WARNING_ANGLE_TOO_BIG;

	private string WND_TRI_OPTIONS_WARNING_ANGLE_TOO_SMALL;

	private string WND_TRI_OPTIONS_WARNING_COMPUTED;

	private string __wnd_tri_options_warning;

	private string __wnd_tri_options_box_tri_height_temp;

	private string __wnd_tri_options_box_tri_angle_front_temp;

	/// <summary>
	/// Typed object, so numeric use needs a cast or conversion; these four fields start null.
	/// </summary>
	private object _box_pattern_special_height_front_left_temp;

	private object _box_pattern_special_height_front_right_temp;

	private object _box_pattern_special_height_back_left_temp;

	private object _box_pattern_special_height_back_right_temp;

	/// <summary>
	/// String arrays that start null and must be allocated before they are indexed.
	/// </summary>
	private string[] __test_box_size_width;

	private string[] __test_box_size_height;

	private string[] __test_box_size_depth;

	private string __foldername_projects;

	/// <summary>
	/// Private Texture2D fields that start null; they hold textures only after code stores one in
	/// each.
	/// </summary>
	private UnityEngine.Texture2D __pattern_image_backup_front;

	private UnityEngine.Texture2D __pattern_image_backup_back;

	private UnityEngine.Texture2D __pattern_image_backup_top;

	private UnityEngine.Texture2D __pattern_image_backup_right;

	private UnityEngine.Texture2D __pattern_image_backup_left;

	private UnityEngine.Texture2D __pattern_image_backup_roof_right;

	private UnityEngine.Texture2D __pattern_image_backup_roof_left;

	/// <summary>
	/// Private and not serialized, so unlike the public GameObject fields it cannot be linked in
	/// the Inspector and must be found or assigned in code.
	/// </summary>
	private UnityEngine.GameObject drehteller;

	private string ROOF_SETTINGS_MESSAGE_NO_ROOF;

	private string ROOF_SETTINGS_MESSAGE_NOT_IMPLEMENTED;

	private string ROOF_SETTINGS_MESSAGE_ALL_USED;

	private string ROOF_SETTINGS_MESSAGE_UNKNOWN_ERROR;

	private string ROOF_SETTINGS_MESSAGE_UNKNOWN_ERROR2;

	private string ROOF_SETTINGS_MESSAGE_NOT_POSSIBLE;

	private string ROOF_SETTINGS_MESSAGE_ERROR_RESIZING;

	private string ROOF_SETTINGS_MESSAGE_SUCCESS_RESIZING;

	/// <summary>
	/// Private bool that starts false and is not stored with the scene.
	/// </summary>
	private bool __screenshot_vector;
}
