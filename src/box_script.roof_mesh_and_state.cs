/*
 * Shapes the five roof planes of the box by rewriting the corner vertices and side UVs of their
 * meshes, and handles start-up and shutdown state for the box_script component. The roof builders
 * turn the string roof and depth settings into ratios. They write them through
 * roof_helper_plane_set_vertices and roof_helper_plane_set_uvs, which change only the corners
 * passed as non-null. Start caches meshes and their original UVs, initialises paths and per-image
 * fields, then fills settings from a preferences file through box_load before showing the box.
 * OnDestroy writes the same settings back with box_save, whose line order box_load reads in the
 * same sequence.
 */
using System;
using System.IO;
using UnityEngine;

public partial class box_script : MonoBehaviour
{
	/// <summary>
	/// Writes up to four corners of the object's mesh, and each argument left null keeps the
	/// existing vertex. Arguments map out of order: v1 goes to index 0, v2 to index 1, v3 to index
	/// 2 and v0 to index 3. The mesh needs at least four vertices or the assignments throw.
	/// </summary>
	public virtual void roof_helper_plane_set_vertices(GameObject obj, object v0, object v1, object v2, object v3)
	{
		Mesh mesh = ((MeshFilter)obj.GetComponent(typeof(MeshFilter))).mesh;
		// Unity returns a copy of the vertex array, so the edits take effect only through the
		// assignment back to mesh.vertices below.
		Vector3[] vertices = mesh.vertices;
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(v1, null)) { vertices[0] = (Vector3)v1; }
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(v2, null)) { vertices[1] = (Vector3)v2; }
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(v3, null)) { vertices[2] = (Vector3)v3; }
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(v0, null)) { vertices[3] = (Vector3)v0; }
		mesh.vertices = vertices;
		// Normals are recomputed so lighting follows the moved corners.
		mesh.RecalculateNormals();
	}

	/// <summary>
	/// Uses the same index mapping and null rule as roof_helper_plane_set_vertices, applied to the
	/// mesh's UV coordinates instead of its vertices.
	/// </summary>
	public virtual void roof_helper_plane_set_uvs(GameObject obj, object v0, object v1, object v2, object v3)
	{
		Mesh mesh = ((MeshFilter)obj.GetComponent(typeof(MeshFilter))).mesh;
		// mesh.uv is also a copy and is written back below.
		Vector2[] uv = mesh.uv;
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(v1, null)) { uv[0] = (Vector2)v1; }
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(v2, null)) { uv[1] = (Vector2)v2; }
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(v3, null)) { uv[2] = (Vector2)v3; }
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(v0, null)) { uv[3] = (Vector2)v0; }
		mesh.uv = uv;
		mesh.RecalculateNormals();
	}

	/// <summary>
	/// Restores each roof plane to an upright unit quad with x from -0.5 to 0.5 and y from 0 to 1
	/// at z 0. The left plane gets its x values in mirrored order compared with the others.
	/// </summary>
	public virtual void roof_reset_planes()
	{
		roof_helper_plane_set_vertices(__box_roof_front_obj, new Vector3(0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(-0.5f, 1f, 0f), new Vector3(-0.5f, 0f, 0f));
		roof_helper_plane_set_vertices(__box_roof_back_obj, new Vector3(0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(-0.5f, 1f, 0f), new Vector3(-0.5f, 0f, 0f));
		roof_helper_plane_set_vertices(__box_roof_left_obj, new Vector3(-0.5f, 1f, 0f), new Vector3(-0.5f, 0f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f));
		roof_helper_plane_set_vertices(__box_roof_right_obj, new Vector3(0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(-0.5f, 1f, 0f), new Vector3(-0.5f, 0f, 0f));
		roof_helper_plane_set_vertices(__box_roof_top_obj, new Vector3(0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(-0.5f, 1f, 0f), new Vector3(-0.5f, 0f, 0f));
	}

	/// <summary>
	/// Builds a single-slope roof. The top plane collapses to a point, the front plane slopes
	/// toward the back, and the side planes become triangles whose top corners meet at one x.
	/// </summary>
	public virtual void roof_make_tri(bool from_front)
	{
		// This first pass sets all four corners of each plane. The second pass below moves only
		// indices 3 and 2, so it relies on indices 0 and 1 being set here.
		roof_helper_plane_set_vertices(__box_roof_front_obj, new Vector3(0.5f, 1f, -1f), new Vector3(0.5f, 0f, 0f), new Vector3(-0.5f, 1f, -1f), new Vector3(-0.5f, 0f, 0f));
		roof_helper_plane_set_vertices(__box_roof_left_obj, new Vector3(-0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(-0.5f, 1f, 0f), new Vector3(-0.5f, 0f, 0f));
		roof_helper_plane_set_vertices(__box_roof_right_obj, new Vector3(0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(-0.5f, 0f, 0f));
		roof_helper_plane_set_vertices(__box_roof_top_obj, new Vector3(0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0.5f, 0f, 0f));
		// Roof and size settings are stored as strings and are converted on each call with
		// str2float and mm2m.
		float height = mm2m(str2float(_roof_height));
		float depth = mm2m(str2float(__box_size_depth));
		float offset = 0f;
		float length_front = mm2m(str2float(_roof_length_front));
		// Gets the horizontal run of the front slope from its length and the roof height by
		// Pythagoras. A length shorter than the height takes the square root of a negative, which
		// is NaN.
		float run_front = Mathf.Sqrt(length_front * length_front - height * height);
		offset = depth - run_front;
		// Gives the fraction of the depth not covered by the front run. Example: height 0.3, front
		// length 0.5 and depth 1.0 give run 0.4, offset 0.6 and ratio 0.6. A depth of 0 divides by
		// zero.
		float ratio = offset / depth;
		// With ratio 0.6 the front plane's top edge sits at z -0.4, and the null arguments keep
		// the bottom corners from the first pass.
		roof_helper_plane_set_vertices(__box_roof_front_obj, new Vector3(0.5f, 1f, -1f + ratio), null, new Vector3(-0.5f, 1f, -1f + ratio), null);
		// Both top corners of the left plane go to the same x, 0.5 - ratio, which turns the plane
		// into a triangle. The right plane mirrors this with -0.5 + ratio.
		roof_helper_plane_set_vertices(__box_roof_left_obj, new Vector3(0.5f - ratio, 1f, 0f), null, new Vector3(0.5f - ratio, 1f, 0f), null);
		roof_helper_plane_set_vertices(__box_roof_right_obj, new Vector3(-0.5f + ratio, 1f, 0f), null, new Vector3(-0.5f + ratio, 1f, 0f), null);
		// The back plane's top edge moves to z -ratio, for example -0.6.
		roof_helper_plane_set_vertices(__box_roof_back_obj, new Vector3(0.5f, 1f, 0f - ratio), null, new Vector3(-0.5f, 1f, 0f - ratio), null);
		// All four top corners collapse to the origin, so the top plane has no area in this roof
		// shape.
		roof_helper_plane_set_vertices(__box_roof_top_obj, Vector3.zero, Vector3.zero, Vector3.zero, Vector3.zero);
		// Side UVs are moved to the triangle tips only when reset_uv_side is set, and otherwise
		// the earlier UVs stay.
		if (reset_uv_side)
		{
			// On the left plane, index 3 gets u 1 - ratio and index 2 gets u ratio, for example
			// 0.4 and 0.6 for ratio 0.6. The right plane swaps the two.
			roof_helper_plane_set_uvs(__box_roof_left_obj, new Vector2(1f - ratio, 1f), null, new Vector2(0f + ratio, 1f), null);
			roof_helper_plane_set_uvs(__box_roof_right_obj, new Vector2(0f + ratio, 1f), null, new Vector2(1f - ratio, 1f), null);
		}
	}

	/// <summary>
	/// Builds a roof with separate front and back slopes and a top plane between them, using the
	/// front and back lengths with one shared height.
	/// </summary>
	public virtual void roof_make_box()
	{
		float length_front = mm2m(str2float(_roof_length_front));
		float length_back = mm2m(str2float(_roof_length_back));
		float height = mm2m(str2float(_roof_height));
		float depth = mm2m(str2float(__box_size_depth));
		float run_front = Mathf.Sqrt(length_front * length_front - height * height);
		float offset_front = depth - run_front;
		float run_back = Mathf.Sqrt(length_back * length_back - height * height);
		// Unlike the front offset, the back offset is the run itself rather than depth minus the
		// run, so ratio_back is the back run as a fraction of the depth.
		float offset_back = run_back;
		float ratio_front = offset_front / depth;
		// Example: depth 1.0, height 0.3, and front and back lengths of 0.5 give runs of 0.4,
		// ratio_front 0.6 and ratio_back 0.4. A depth of 0 divides by zero, and a length below the
		// height yields NaN.
		float ratio_back = offset_back / depth;
		// Puts the front top edge at z -1 + ratio_front and the back top edge at z -ratio_back. In
		// the example both are -0.4.
		roof_helper_plane_set_vertices(__box_roof_front_obj, new Vector3(0.5f, 1f, -1f + ratio_front), null, new Vector3(-0.5f, 1f, -1f + ratio_front), null);
		roof_helper_plane_set_vertices(__box_roof_back_obj, new Vector3(0.5f, 1f, 0f - ratio_back), null, new Vector3(-0.5f, 1f, 0f - ratio_back), null);
		// Each side plane's top corners take one x per slope: index 3 from the back ratio and
		// index 2 from the front ratio. The right plane uses the mirrored x values.
		roof_helper_plane_set_vertices(__box_roof_left_obj, new Vector3(0.5f - ratio_back, 1f, 0f), null, new Vector3(0.5f - ratio_front, 1f, 0f), null);
		roof_helper_plane_set_vertices(__box_roof_right_obj, new Vector3(-0.5f + ratio_front, 1f, 0f), null, new Vector3(-0.5f + ratio_back, 1f, 0f), null);
		// The x 0.5 corners and the x -0.5 corners each get the same pair of y values, 1 -
		// ratio_back and 1 - ratio_front, for example 0.6 and 0.4 in the example above.
		roof_helper_plane_set_vertices(__box_roof_top_obj, new Vector3(0.5f, 1f - ratio_back, 0f), new Vector3(0.5f, 1f - ratio_front, 0f), new Vector3(-0.5f, 1f - ratio_back, 0f), new Vector3(-0.5f, 1f - ratio_front, 0f));
		if (reset_uv_side)
		{
			// Side UVs use the same ratios as the side vertices. In the example, the left plane's
			// index 3 and index 2 get u 0.4 and 0.6, and the right plane's get 0.4 and 0.6 as
			// well.
			roof_helper_plane_set_uvs(__box_roof_left_obj, new Vector2(0f + ratio_back, 1f), null, new Vector2(0f + ratio_front, 1f), null);
			roof_helper_plane_set_uvs(__box_roof_right_obj, new Vector2(1f - ratio_front, 1f), null, new Vector2(1f - ratio_back, 1f), null);
		}
	}

	/// <summary>
	/// Recomputes the ratios of roof_make_box and applies only its side UVs, without moving
	/// vertices and whatever reset_uv_side holds. Equal depth and length inputs give the same UVs
	/// as roof_make_box.
	/// </summary>
	public virtual void roof_make_box_resetUV()
	{
		float length_front = mm2m(str2float(_roof_length_front));
		float length_back = mm2m(str2float(_roof_length_back));
		float height = mm2m(str2float(_roof_height));
		float depth = mm2m(str2float(__box_size_depth));
		float run_front = Mathf.Sqrt(length_front * length_front - height * height);
		float offset_front = depth - run_front;
		float run_back = Mathf.Sqrt(length_back * length_back - height * height);
		float offset_back = run_back;
		float ratio_front = offset_front / depth;
		float ratio_back = offset_back / depth;
		roof_helper_plane_set_uvs(__box_roof_left_obj, new Vector2(0f + ratio_back, 1f), null, new Vector2(0f + ratio_front, 1f), null);
		roof_helper_plane_set_uvs(__box_roof_right_obj, new Vector2(1f - ratio_front, 1f), null, new Vector2(1f - ratio_back, 1f), null);
	}

	/// <summary>
	/// The meshes are cached first because the UV snapshots taken right after read from them.
	/// </summary>
	public virtual void Start()
	{
		drehteller = GameObject.Find("Drehteller");
		uv_layout = (uv_transformation)GetComponent(typeof(uv_transformation));
		box_front_mesh = ((MeshFilter)__box_front_obj.GetComponent(typeof(MeshFilter))).mesh;
		box_back_mesh = ((MeshFilter)__box_back_obj.GetComponent(typeof(MeshFilter))).mesh;
		box_top_mesh = ((MeshFilter)__box_top_obj.GetComponent(typeof(MeshFilter))).mesh;
		box_left_mesh = ((MeshFilter)__box_left_obj.GetComponent(typeof(MeshFilter))).mesh;
		box_right_mesh = ((MeshFilter)__box_right_obj.GetComponent(typeof(MeshFilter))).mesh;
		roof_front_mesh = ((MeshFilter)__box_roof_front_obj.GetComponent(typeof(MeshFilter))).mesh;
		roof_back_mesh = ((MeshFilter)__box_roof_back_obj.GetComponent(typeof(MeshFilter))).mesh;
		roof_top_mesh = ((MeshFilter)__box_roof_top_obj.GetComponent(typeof(MeshFilter))).mesh;
		roof_left_mesh = ((MeshFilter)__box_roof_left_obj.GetComponent(typeof(MeshFilter))).mesh;
		roof_right_mesh = ((MeshFilter)__box_roof_right_obj.GetComponent(typeof(MeshFilter))).mesh;
		// The original UVs of every box and roof mesh are kept before any roof builder or loaded
		// setting changes them.
		uvs_box_front_save = box_front_mesh.uv;
		uvs_box_back_save = box_back_mesh.uv;
		uvs_box_top_save = box_top_mesh.uv;
		uvs_box_left_save = box_left_mesh.uv;
		uvs_box_right_save = box_right_mesh.uv;
		uvs_roof_front_save = roof_front_mesh.uv;
		uvs_roof_back_save = roof_back_mesh.uv;
		uvs_roof_top_save = roof_top_mesh.uv;
		uvs_roof_left_save = roof_left_mesh.uv;
		uvs_roof_right_save = roof_right_mesh.uv;
		__toggle_menu_visible = true;
		Debug.Log("Cabinet Wrap - Werbung auf Verteilerkästen - Version " + VERSION);
		Debug.Log("Plattform: Windows");
		// When trial_check fails, Start returns here, so the visibility, paths and preferences
		// below are never set up.
		if (TRIAL_VERSION)
		{
			Debug.Log("Trial Version");
			if (!trial_check())
				return;
		}
		if (TEST_VERSION)
			Debug.Log("Test Version");
		// The box and pattern objects stay hidden while paths and settings load, and the box is
		// shown again after box_load.
		set_visibility(__box_obj, false);
		set_visibility(__box_roof_front_pattern, false);
		set_visibility(__box_roof_back_pattern, false);
		set_visibility(__box_roof_top_pattern, false);
		set_visibility(__box_pattern_overlap_obj, false);
		set_visibility(__pattern_texts_obj, false);
		set_visibility(__pattern_stuff_obj, false);
		FOLDER_PLAYER = Application.dataPath + "/PLAYER/";
		FILE_PREFERENCES = Application.dataPath + "/Resources/.prefs_shop_viewer";
		FILE_PREFERENCES_DEFAULT = Application.dataPath + "/Resources/.prefs_shop_viewer_default";
		// The logged path is the one before the test suffix is appended.
		Debug.Log(FILE_PREFERENCES);
		// Test builds read and write a separate preferences file, so OnDestroy also saves to the
		// suffixed name.
		if (TEST_VERSION)
			FILE_PREFERENCES = FILE_PREFERENCES + "-testversion";
		FOLDER_SAMPLE_IMAGES = Application.dataPath + "/Beispielbilder/";
		// Each of the eleven image error holders starts with v[0] false and v2[0] true.
		__error_image_front.v[0] = false;
		__error_image_front.v2[0] = true;
		__error_image_back.v[0] = false;
		__error_image_back.v2[0] = true;
		__error_image_left.v[0] = false;
		__error_image_left.v2[0] = true;
		__error_image_right.v[0] = false;
		__error_image_right.v2[0] = true;
		__error_image_top.v[0] = false;
		__error_image_top.v2[0] = true;
		__error_image_roof_front.v[0] = false;
		__error_image_roof_front.v2[0] = true;
		__error_image_roof_back.v[0] = false;
		__error_image_roof_back.v2[0] = true;
		__error_image_roof_left.v[0] = false;
		__error_image_roof_left.v2[0] = true;
		__error_image_roof_right.v[0] = false;
		__error_image_roof_right.v2[0] = true;
		__error_image_roof_top.v[0] = false;
		__error_image_roof_top.v2[0] = true;
		__error_image_complete.v[0] = false;
		__error_image_complete.v2[0] = true;
		__designer_text_obj_mesh = __designer_text_obj.GetComponent("TextMesh");
		__designer_text_obj_mesh.renderer.material.color = Color.grey;
		__designer_text_anchor.transform.localRotation = transform.localRotation;
		PROJECT_FOLDER.v[0] = Application.dataPath + "/Resources/";
		xml_speicherpfad = PROJECT_FOLDER.v[0];
		// Folder and image file names are cleared before loading. box_load then either replaces
		// them or, on a magic mismatch, leaves them empty.
		__screenshot_foldername.v[0] = string.Empty;
		__export_foldername.v[0] = string.Empty;
		__box_save_load_foldername.v[0] = string.Empty;
		__box_save_load_filename.v[0] = "Box";
		__image_front_filename.v[0] = string.Empty;
		__image_back_filename.v[0] = string.Empty;
		__image_left_filename.v[0] = string.Empty;
		__image_right_filename.v[0] = string.Empty;
		__image_top_filename.v[0] = string.Empty;
		__image_roof_front_filename.v[0] = string.Empty;
		__image_roof_back_filename.v[0] = string.Empty;
		__image_roof_left_filename.v[0] = string.Empty;
		__image_roof_right_filename.v[0] = string.Empty;
		__image_roof_top_filename.v[0] = string.Empty;
		__image_complete_filename.v[0] = string.Empty;
		// resize runs here with the field values present before loading, and box_load calls it
		// again with the loaded values.
		resize();
		// Falls back to the default preferences file when none was saved. If that file is missing
		// too, the StreamReader in box_load throws.
		if (File.Exists(FILE_PREFERENCES))
			box_load(FILE_PREFERENCES);
		else
			box_load(FILE_PREFERENCES_DEFAULT);
		set_visibility(__box_obj, true);
		// Sample images load only when the front, back, left, right, top and complete image names
		// are all null or empty; roof image names are not checked. Any non-string value is first
		// coerced to string.
		object front_name = __image_front_filename.v[0];
		if (!(front_name is string)) front_name = Boo.Lang.Runtime.RuntimeServices.Coerce(front_name, typeof(string));
		if (string.IsNullOrEmpty((string)front_name))
		{
			object back_name = __image_back_filename.v[0];
			if (!(back_name is string)) back_name = Boo.Lang.Runtime.RuntimeServices.Coerce(back_name, typeof(string));
			if (string.IsNullOrEmpty((string)back_name))
			{
				object left_name = __image_left_filename.v[0];
				if (!(left_name is string)) left_name = Boo.Lang.Runtime.RuntimeServices.Coerce(left_name, typeof(string));
				if (string.IsNullOrEmpty((string)left_name))
				{
					object right_name = __image_right_filename.v[0];
					if (!(right_name is string)) right_name = Boo.Lang.Runtime.RuntimeServices.Coerce(right_name, typeof(string));
					if (string.IsNullOrEmpty((string)right_name))
					{
						object top_name = __image_top_filename.v[0];
						if (!(top_name is string)) top_name = Boo.Lang.Runtime.RuntimeServices.Coerce(top_name, typeof(string));
						if (string.IsNullOrEmpty((string)top_name))
						{
							object complete_name = __image_complete_filename.v[0];
							if (!(complete_name is string)) complete_name = Boo.Lang.Runtime.RuntimeServices.Coerce(complete_name, typeof(string));
							if (string.IsNullOrEmpty((string)complete_name))
								load_sample_images();
						}
					}
				}
			}
		}
		// If an .info file for FOLDER_EXPORTIMPORT_DATA exists in the data folder, import_do is
		// started as a coroutine on the same path without the .info extension.
		if (File.Exists(Application.dataPath + "/" + FOLDER_EXPORTIMPORT_DATA + ".info"))
			StartCoroutine_Auto(import_do(Application.dataPath + "/" + FOLDER_EXPORTIMPORT_DATA));
	}

	/// <summary>
	/// Skips saving when the trial is over or when __reset_do is set, so a reset does not write the
	/// current state back.
	/// </summary>
	public virtual void OnDestroy()
	{
		if (_trial_is_over)
			return;
		if (!__reset_do)
			box_save(FILE_PREFERENCES);
	}

	/// <summary>
	/// Writes one value per line, and box_load reads them in exactly this order. Any field added or
	/// moved must change both methods at the same position.
	/// </summary>
	public virtual void box_save(string filename)
	{
		StreamWriter streamWriter = new StreamWriter(filename);
		// The magic number comes first so box_load can reject files of another format.
		streamWriter.WriteLine(SC3D_MAGIC);
		streamWriter.WriteLine(PROJECT_FOLDER.v[0]);
		streamWriter.WriteLine(__foldername_last);
		streamWriter.WriteLine(__screenshot_foldername.v[0]);
		streamWriter.WriteLine(__screenshot_filename);
		streamWriter.WriteLine(__export_foldername.v[0]);
		streamWriter.WriteLine(__box_save_load_foldername.v[0]);
		streamWriter.WriteLine(__box_save_load_filename.v[0]);
		streamWriter.WriteLine(__image_front_filename.v[0]);
		streamWriter.WriteLine(__image_back_filename.v[0]);
		streamWriter.WriteLine(__image_left_filename.v[0]);
		streamWriter.WriteLine(__image_right_filename.v[0]);
		streamWriter.WriteLine(__image_top_filename.v[0]);
		streamWriter.WriteLine(__image_roof_front_filename.v[0]);
		streamWriter.WriteLine(__image_roof_back_filename.v[0]);
		streamWriter.WriteLine(__image_roof_left_filename.v[0]);
		streamWriter.WriteLine(__image_roof_right_filename.v[0]);
		streamWriter.WriteLine(__image_roof_top_filename.v[0]);
		streamWriter.WriteLine(__image_complete_filename.v[0]);
		streamWriter.WriteLine(__box_size_width);
		streamWriter.WriteLine(__box_size_height);
		streamWriter.WriteLine(__box_size_depth);
		streamWriter.WriteLine(__box_size_foot_height);
		streamWriter.WriteLine(__box_size_depth_top);
		// The roof type and the build-from-front flag are written with ToString, which
		// int.TryParse and bool.TryParse read back.
		streamWriter.WriteLine(_roof_type.ToString());
		streamWriter.WriteLine(_roof_build_from_front.ToString());
		streamWriter.WriteLine(_roof_height);
		streamWriter.WriteLine(_roof_length_front);
		streamWriter.WriteLine(_roof_length_back);
		streamWriter.WriteLine(_roof_length_top);
		streamWriter.WriteLine(_roof_angle_front);
		streamWriter.WriteLine(_roof_angle_back);
		streamWriter.WriteLine(_roof_angle_bottom_front);
		streamWriter.WriteLine(_roof_angle_bottom_back);
		streamWriter.WriteLine(__designer_name);
		streamWriter.WriteLine(__designer_name_size);
		streamWriter.WriteLine(__box_overlapping_sides);
		streamWriter.WriteLine(__box_overlapping_top);
		streamWriter.WriteLine(_box_pattern_special_height_front_left);
		streamWriter.WriteLine(_box_pattern_special_height_front_right);
		streamWriter.WriteLine(_box_pattern_special_height_back_left);
		streamWriter.WriteLine(_box_pattern_special_height_back_right);
		streamWriter.WriteLine(__pattern_klettband_size);
		streamWriter.WriteLine(__pattern_klettband_distance);
		streamWriter.WriteLine(__pattern_oese_size);
		streamWriter.WriteLine(__pattern_oese_distance_top);
		streamWriter.WriteLine(__pattern_oese_distance_bottom);
		streamWriter.WriteLine(__pattern_oese_distance_side);
		streamWriter.Close();
	}

	/// <summary>
	/// Reads the format written by box_save line by line. A missing file makes the StreamReader
	/// constructor throw before any field changes.
	/// </summary>
	public virtual void box_load(string filename)
	{
		StreamReader streamReader = new StreamReader(filename);
		// Stays -29 when the first line is missing or is not an integer, because the parse
		// exception is swallowed.
		int magic = -29;
		try
		{
			magic = int.Parse(streamReader.ReadLine());
		}
		catch (Exception)
		{
		}
		// On a mismatch no settings are read. A warning window is flagged, sample images load, and
		// the fields keep their earlier values.
		if (SC3D_MAGIC != magic)
		{
			__wnd_warning_visible = true;
			load_sample_images();
		}
		else
		{
			// ReadLine returns null at the end of the stream, so a file shorter than box_save's
			// output sets the remaining string fields to null.
			PROJECT_FOLDER.v[0] = streamReader.ReadLine();
			__foldername_last = streamReader.ReadLine();
			__screenshot_foldername.v[0] = streamReader.ReadLine();
			__screenshot_filename = streamReader.ReadLine();
			__export_foldername.v[0] = streamReader.ReadLine();
			__box_save_load_foldername.v[0] = streamReader.ReadLine();
			__box_save_load_filename.v[0] = streamReader.ReadLine();
			__image_front_filename.v[0] = streamReader.ReadLine();
			__image_back_filename.v[0] = streamReader.ReadLine();
			__image_left_filename.v[0] = streamReader.ReadLine();
			__image_right_filename.v[0] = streamReader.ReadLine();
			__image_top_filename.v[0] = streamReader.ReadLine();
			__image_roof_front_filename.v[0] = streamReader.ReadLine();
			__image_roof_back_filename.v[0] = streamReader.ReadLine();
			__image_roof_left_filename.v[0] = streamReader.ReadLine();
			__image_roof_right_filename.v[0] = streamReader.ReadLine();
			__image_roof_top_filename.v[0] = streamReader.ReadLine();
			__image_complete_filename.v[0] = streamReader.ReadLine();
			__box_size_width = streamReader.ReadLine();
			__box_size_height = streamReader.ReadLine();
			__box_size_depth = streamReader.ReadLine();
			__box_size_foot_height = streamReader.ReadLine();
			__box_size_depth_top = streamReader.ReadLine();
			// A failed parse sets _roof_type to 0 and _roof_build_from_front to false, because
			// TryParse writes the default value on failure.
			int.TryParse(streamReader.ReadLine(), out _roof_type);
			bool.TryParse(streamReader.ReadLine(), out _roof_build_from_front);
			_roof_height = streamReader.ReadLine();
			_roof_length_front = streamReader.ReadLine();
			_roof_length_back = streamReader.ReadLine();
			_roof_length_top = streamReader.ReadLine();
			_roof_angle_front = streamReader.ReadLine();
			_roof_angle_back = streamReader.ReadLine();
			_roof_angle_bottom_front = streamReader.ReadLine();
			_roof_angle_bottom_back = streamReader.ReadLine();
			// resize runs as soon as the box and roof dimensions are read, before the designer and
			// pattern values.
			resize();
			__designer_name = streamReader.ReadLine();
			// The current size is kept unless Utils.parse_float reports success.
			float name_size = __designer_name_size;
			if (Utils.parse_float(streamReader.ReadLine(), out name_size))
				__designer_name_size = name_size;
			__box_overlapping_sides = streamReader.ReadLine();
			__box_overlapping_top = streamReader.ReadLine();
			_box_pattern_special_height_front_left = streamReader.ReadLine();
			_box_pattern_special_height_front_right = streamReader.ReadLine();
			_box_pattern_special_height_back_left = streamReader.ReadLine();
			_box_pattern_special_height_back_right = streamReader.ReadLine();
			__pattern_klettband_size = streamReader.ReadLine();
			__pattern_klettband_distance = streamReader.ReadLine();
			__pattern_oese_size = streamReader.ReadLine();
			__pattern_oese_distance_top = streamReader.ReadLine();
			__pattern_oese_distance_bottom = streamReader.ReadLine();
			__pattern_oese_distance_side = streamReader.ReadLine();
		}
		// resize runs again on both paths. After a mismatch it uses the unchanged earlier values.
		resize();
		streamReader.Close();
	}
}
