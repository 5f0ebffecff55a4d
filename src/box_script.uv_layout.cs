/*
 * Maps a box pattern image onto the box and roof meshes by writing each mesh's UV coordinates.
 * RelativeSizes first calls a roof-specific Pattern method, which builds the socket-height lists
 * and the total pattern width and height. It then divides every part size by those totals to get
 * fractions between 0 and 1. RelativeOffsets places each part on that normalized sheet, and
 * uv_layout_complete writes the rectangles into the meshes. uv_layout_einzeln instead restores the
 * saved per-mesh UVs. The file also builds the info text and runs the screenshot coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Xml.XPath;

public partial class box_script : MonoBehaviour, uv_transformation
{
/// <summary>
/// Restores each mesh's UVs from its saved array, writing a mesh only if its object still has the
/// expected name. RelativeOffsets still runs first, so the shared size and offset fields, and the
/// console prints, are refreshed even though no computed value is used here.
/// </summary>
public virtual void uv_layout_einzeln()
	{
		RelativeOffsets();
		if (__box_front_obj.name == "box_front")
			box_front_mesh.uv = (Vector2[])uvs_box_front_save;
		if (__box_back_obj.name == "box_back")
			box_back_mesh.uv = (Vector2[])uvs_box_back_save;
		if (__box_top_obj.name == "box_top")
			box_top_mesh.uv = (Vector2[])uvs_box_top_save;
		if (__box_left_obj.name == "box_left")
			box_left_mesh.uv = (Vector2[])uvs_box_left_save;
		if (__box_right_obj.name == "box_right")
			box_right_mesh.uv = (Vector2[])uvs_box_right_save;
		if (__box_roof_back_obj.name == "dach_back")
			roof_back_mesh.uv = (Vector2[])uvs_roof_back_save;
		if (__box_roof_top_obj.name == "dach_top")
			roof_top_mesh.uv = (Vector2[])uvs_roof_top_save;
		if (__box_roof_front_obj.name == "dach_front")
			roof_front_mesh.uv = (Vector2[])uvs_roof_front_save;
		if (__box_roof_left_obj.name == "dach_left")
			roof_left_mesh.uv = (Vector2[])uvs_roof_left_save;
		if (__box_roof_right_obj.name == "dach_right")
			roof_right_mesh.uv = (Vector2[])uvs_roof_right_save;

		return;
	}

/// <summary>
/// Gives every named part one rectangle of the pattern, spanning its relOffset to relOffset plus
/// relSize on each axis. Vertex order differs per mesh, so the corner written to each index differs
/// too. Only indices 0 to 3 are written, so each mesh's uv array needs at least four entries.
/// </summary>
public virtual void uv_layout_complete()
	{
		RelativeOffsets();
		
		if (__box_front_obj.name == "box_front")
		{
			// uvs is a shared field; the mesh's array is read, patched in place and assigned back
			// so Unity picks up the change.
			uvs = box_front_mesh.uv;
			// Example: with relOffsetX_front 0.25, relSizeX_front 0.5, relOffsetY_front 0.6 and
			// relSizeY_front 0.3, index 0 gets (0.75, 0.9) and index 1 gets (0.25, 0.6).
			uvs[0] = new Vector2 (relOffsetX_front+relSizeX_front, relOffsetY_front+relSizeY_front);
			uvs[1] = new Vector2 (relOffsetX_front            , relOffsetY_front                 );
			uvs[3] = new Vector2 (relOffsetX_front+relSizeX_front, relOffsetY_front                 );
			uvs[2] = new Vector2 (relOffsetX_front                , relOffsetY_front+relSizeY_front);
			box_front_mesh.uv = uvs;
		}
		
		if (__box_back_obj.name == "box_back")
		{
			uvs = box_back_mesh.uv;
			// The back mesh uses the mirrored order: index 0 is the lower-left corner and index 1
			// the upper-right.
			uvs[0] = new Vector2 (relOffsetX_back                , relOffsetY_back                 );
			uvs[1] = new Vector2 (relOffsetX_back+relSizeX_back, relOffsetY_back+relSizeY_back);
			uvs[2] = new Vector2 (relOffsetX_back+relSizeX_back, relOffsetY_back                 );
			uvs[3] = new Vector2 (relOffsetX_back                , relOffsetY_back+relSizeY_back);	
			box_back_mesh.uv = uvs;
		}

		if (__box_top_obj.name == "box_top")
		{
			uvs = box_top_mesh.uv;
			uvs[0] = new Vector2 (relOffsetX_top+relSizeX_top, relOffsetY_top+relSizeY_top);
			uvs[1] = new Vector2 (relOffsetX_top            , relOffsetY_top            );
			uvs[2] = new Vector2 (relOffsetX_top            , relOffsetY_top+relSizeY_top);
			uvs[3] = new Vector2 (relOffsetX_top+relSizeX_top, relOffsetY_top            );	
			box_top_mesh.uv = uvs;
		}

		if (__box_left_obj.name == "box_left")
		{
			uvs = box_left_mesh.uv;
			uvs[0] = new Vector2 (relOffsetX_left                   , relOffsetY_left                   );
			// The height here comes from relSizeY_back, not a left-specific size; the right side
			// below does the same.
			uvs[1] = new Vector2 (relOffsetX_left+relSizeX_left, relOffsetY_left+relSizeY_back);
			uvs[2] = new Vector2 (relOffsetX_left+relSizeX_left, relOffsetY_left                   );
			uvs[3] = new Vector2 (relOffsetX_left                   , relOffsetY_left+relSizeY_back);	
			box_left_mesh.uv = uvs;
		}

		if (__box_right_obj.name == "box_right")
		{
			uvs = box_right_mesh.uv;
			uvs[0] = new Vector2 (relOffsetX_right                   , relOffsetY_right                   );
			uvs[1] = new Vector2 (relOffsetX_right+relSizeX_right, relOffsetY_right+relSizeY_back);
			uvs[2] = new Vector2 (relOffsetX_right+relSizeX_right, relOffsetY_right                   );
			uvs[3] = new Vector2 (relOffsetX_right                   , relOffsetY_right+relSizeY_back);	
			box_right_mesh.uv = uvs;
		}

		if (__box_roof_right_obj.name == "dach_right")
		{
			uvs = roof_right_mesh.uv;
			uvs[0] = new Vector2 (relOffsetX_roof_right                , relOffsetY_roof_right                 );
			uvs[1] = new Vector2 (relOffsetX_roof_right+relSizeX_roof_right, relOffsetY_roof_right+relSizeY_roof_right);
			uvs[2] = new Vector2 (relOffsetX_roof_right+relSizeX_roof_right, relOffsetY_roof_right                 );
			uvs[3] = new Vector2 (relOffsetX_roof_right                , relOffsetY_roof_right+relSizeY_roof_right);
			roof_right_mesh.uv = uvs;
		}

		if (__box_roof_left_obj.name == "dach_left")
		{
			uvs = roof_left_mesh.uv;
			uvs[0] = new Vector2 (relOffsetX_roof_left                , relOffsetY_roof_left                 );
			uvs[1] = new Vector2 (relOffsetX_roof_left+relSizeX_roof_left, relOffsetY_roof_left+relSizeY_roof_left);
			uvs[2] = new Vector2 (relOffsetX_roof_left+relSizeX_roof_left, relOffsetY_roof_left                 );
			uvs[3] = new Vector2 (relOffsetX_roof_left                , relOffsetY_roof_left+relSizeY_roof_left);
			roof_left_mesh.uv = uvs;
		}

		if (__box_roof_back_obj.name == "dach_back")
		{
			uvs = roof_back_mesh.uv;
			uvs[0] = new Vector2 (relOffsetX_roof_back                , relOffsetY_roof_back                 );
			uvs[1] = new Vector2 (relOffsetX_roof_back+relSizeX_roof_back, relOffsetY_roof_back+relSizeY_roof_back);
			uvs[2] = new Vector2 (relOffsetX_roof_back+relSizeX_roof_back, relOffsetY_roof_back                 );
			uvs[3] = new Vector2 (relOffsetX_roof_back                , relOffsetY_roof_back+relSizeY_roof_back);	
			roof_back_mesh.uv = uvs;
		}

		if (__box_roof_top_obj.name == "dach_top")
		{
			uvs = roof_top_mesh.uv;
			uvs[0] = new Vector2 (relOffsetX_roof_top+relSizeX_roof_top, relOffsetY_roof_top+relSizeY_roof_top);
			uvs[1] = new Vector2 (relOffsetX_roof_top            , relOffsetY_roof_top                 );
			uvs[2] = new Vector2 (relOffsetX_roof_top            , relOffsetY_roof_top+relSizeY_roof_top);
			uvs[3] = new Vector2 (relOffsetX_roof_top+relSizeX_roof_top, relOffsetY_roof_top                 );	
			roof_top_mesh.uv = uvs;
		}

		if (__box_roof_front_obj.name == "dach_front")
		{
			uvs = roof_front_mesh.uv;
			uvs[0] = new Vector2 (relOffsetX_roof_front+relSizeX_roof_front, relOffsetY_roof_front+relSizeY_roof_front);
			uvs[1] = new Vector2 (relOffsetX_roof_front            , relOffsetY_roof_front                 );
			uvs[2] = new Vector2 (relOffsetX_roof_front            , relOffsetY_roof_front+relSizeY_roof_front);
			uvs[3] = new Vector2 (relOffsetX_roof_front+relSizeX_roof_front, relOffsetY_roof_front                 );	
			roof_front_mesh.uv = uvs;
		}


		return	;
	}

/// <summary>
/// Lays the parts out in columns from x = 0: the uright strip, the right side, the shared column
/// for front, back, top and the roof faces, the left side, then the uleft strip. From y = 0 upward
/// come the socket band (relSizeY_sboth), the back, the top, then the front.
/// </summary>
public virtual void RelativeOffsets()
	{
		// Offsets are sums of sizes, so the sizes must be recomputed first against the current
		// pattern totals.
		RelativeSizes();

		// normiert!
		rel_socket_front_left_height  = str2float (_box_pattern_special_height_front_left)  / pattern_y_height;
		rel_socket_front_right_height = str2float (_box_pattern_special_height_front_right) / pattern_y_height;

		// Example: with width 100, depth 40 and overlap 10, the pattern width is 200.
		// relSizeX_uright is then 0.05 and relSizeX_right 0.2, so the front column starts at 0.25.
		relOffsetX_front  = relSizeX_uright + relSizeX_right*1f;
		// Example: with height 60, top depth 40 and socket band 20 in a sheet 200 high, the front
		// starts at 0.3 + 0.2 + 0.1 = 0.6.
		relOffsetY_front  = relSizeY_back + relSizeY_top + relSizeY_sboth*1f;

		// This is an alternative front offset that stacks the three roof lengths in place of the
		// top.
		relOffsetY_front2 = relSizeY_back + relSizeY_roof_back + relSizeY_roof_front + relSizeY_roof_top + relSizeY_sboth*1f;

		relOffsetX_back   = relSizeX_uright + relSizeX_right*1f;
		relOffsetY_back   = relSizeY_sboth*1f;

		relOffsetX_top = relSizeX_uright + relSizeX_right*1f;
		relOffsetY_top = relSizeY_sboth + relSizeY_back*1f;

		relOffsetX_left  = relSizeX_uright + relSizeX_right + relSizeX_back*1f;
		relOffsetY_left  = relSizeY_sboth*1f;

		relOffsetX_right = relSizeX_uright*1f;
		relOffsetY_right = relSizeY_sboth*1f;

		relOffsetX_uleft  = relSizeX_uright + relSizeX_right + relSizeX_back + relSizeX_left*1f;
		relOffsetY_uleft  = rel_socket_front_left_height*1f;

		// The uright strip sits at the left edge of the sheet; only its vertical start depends on
		// the right socket height.
		relOffsetX_uright = 0;
		relOffsetY_uright = rel_socket_front_right_height*1f;

		relOffsetX_uleft_top  = relSizeX_uright + relSizeX_right + relSizeX_back*1f;
		relOffsetY_uleft_top  = relSizeY_sboth + relSizeY_back*1f;

		relOffsetX_uright_top = relSizeX_uright*1f;
		relOffsetY_uright_top = relSizeY_sboth + relSizeY_back*1f;

		relOffsetX_roof_left = relSizeX_uright + relSizeX_right + relSizeX_back*1f;
		relOffsetY_roof_left = relSizeY_sboth + relSizeY_back*1f;

		relOffsetX_roof_right = relSizeX_uright*1f;
		relOffsetY_roof_right = relSizeY_sboth + relSizeY_back*1f;

		relOffsetX_roof_back = relSizeX_uright + relSizeX_right*1f;
		relOffsetY_roof_back = relSizeY_sboth + relSizeY_back*1f;

		relOffsetX_roof_top = relSizeX_uright + relSizeX_right*1f;
		// The roof faces stack upward in the central column: roof_back starts above the back,
		// roof_top above roof_back, and roof_front above roof_top.
		relOffsetY_roof_top = relSizeY_sboth + relSizeY_back + relSizeY_roof_back*1f;

		relOffsetX_roof_front = relSizeX_uright + relSizeX_right*1f;
		relOffsetY_roof_front = relSizeY_sboth + relSizeY_back + relSizeY_roof_back + relSizeY_roof_top*1f;

		return;
	}

/// <summary>
/// Divides every part's real size by the pattern totals, giving fractions of the sheet. If
/// _roof_type matches none of the three styles, no Pattern method runs and the earlier totals and
/// socket lists are used.
/// </summary>
public virtual void RelativeSizes()
	{
		// roof sizes
		if (_roof_type == ROOF_STYLE_NONE)
		{
			Pattern_MaxX_MaxY_Flach();
			print ("Länge des Dachs: " + __box_size_depth_top);
		}
		else if (_roof_type == ROOF_STYLE_TRI)
		{
			Pattern_MaxX_MaxY_Spitz();
			print ("Länge des Dachs vorne: " + _roof_length_front + "Länge des Dachs hinten: " + _roof_length_back);
		}
		else if (_roof_type == ROOF_STYLE_BOX)
		{
			Pattern_MaxX_MaxY_Pult();
			print ("Länge des Dachs vorne: " + _roof_length_front + "Länge des Dachs hinten: " + _roof_length_back);
		}


		// normierung!
		// pattern sizes
		
		relSizeX_front = str2float (__box_size_width) / pattern_x_width;	// front pic
		relSizeX_back = str2float (__box_size_width) / pattern_x_width;	// back pic
		relSizeX_top = str2float (__box_size_width) / pattern_x_width;	// top pic

		relSizeX_left = str2float (__box_size_depth) / pattern_x_width;		// left side pic
		relSizeX_right = str2float (__box_size_depth) / pattern_x_width;		// right side pic

		relSizeX_uleft = str2float (__box_overlapping_sides) / pattern_x_width;	// border left ( left, right, top obj!)
		relSizeX_uright = str2float (__box_overlapping_sides) / pattern_x_width;	// border right ( left, right, top obj!)



		relSizeY_front = str2float (__box_size_height) / pattern_y_height;
		relSizeY_back = str2float (__box_size_height) / pattern_y_height;

		relSizeY_top = str2float (__box_size_depth_top) / pattern_y_height;


		// Element 0 of each list is read after GetmaxSocketHeight has sorted and reversed it.
		relSizeY_sfront = str2float ((string)maxSocketFront[0]) / pattern_y_height;
		relSizeY_sback  = str2float ((string)maxSocketBack[0])  / pattern_y_height;
		relSizeY_sboth  = str2float ((string)maxSocketBoth[0])  / pattern_y_height;
		

		relSizeX_roof_left = str2float (__box_size_depth) / pattern_x_width;
		relSizeX_roof_right = str2float (__box_size_depth) / pattern_x_width;
		relSizeX_roof_back = str2float (__box_size_width) / pattern_x_width;
		relSizeX_roof_top = str2float (__box_size_width) / pattern_x_width;
		relSizeX_roof_front = str2float (__box_size_width) / pattern_x_width;

		// The roof side faces take their height from _roof_length_back.
		relSizeY_roof_left = str2float (_roof_length_back) / pattern_y_height;
		relSizeY_roof_right = str2float (_roof_length_back) / pattern_y_height;
		relSizeY_roof_back = str2float (_roof_length_back) / pattern_y_height;
		relSizeY_roof_top = str2float (_roof_length_top) / pattern_y_height;
		relSizeY_roof_front = str2float (_roof_length_front) / pattern_y_height;

		return;
	}

/// <summary>
/// Computes the sheet totals for a roof of style NONE. The width is width + 2·depth + 2·overlap;
/// for example, 100 + 80 + 20 = 200. The height is 2·height + top depth + the first entries of
/// maxSocketBoth and maxSocketFront; for example, 120 + 40 + 20 + 20 = 200.
/// </summary>
public virtual void Pattern_MaxX_MaxY_Flach()
	{

		GetmaxSocketHeight();


		pattern_x_width = str2float( __box_size_width ) + 2*str2float( __box_size_depth ) + 2*str2float( __box_overlapping_sides );

		pattern_y_height = 2*str2float( __box_size_height ) + str2float( __box_size_depth_top ) + str2float( (string)maxSocketBoth[0] ) + str2float ( (string)maxSocketFront[0] );


		return;
	}

/// <summary>
/// Computes the same width as the flat case. The height uses the back and front roof lengths in
/// place of the top depth.
/// </summary>
public virtual void Pattern_MaxX_MaxY_Spitz()
	{

		GetmaxSocketHeight();


		pattern_x_width = str2float( __box_size_width ) + 2*str2float( __box_size_depth ) + 2*str2float( __box_overlapping_sides );

		pattern_y_height = 2*str2float( __box_size_height ) + str2float( _roof_length_back ) + str2float( _roof_length_front ) + str2float( (string)maxSocketBoth[0] ) + str2float ( (string)maxSocketFront[0] );

		print ("Länge des Dachs vorne: " + _roof_length_front + "Länge des Dachs hinten: " + _roof_length_back);

	
		return;
	}

/// <summary>
/// Like the TRI case, but the height also includes _roof_length_top, since this layout stacks three
/// roof faces.
/// </summary>
public virtual void Pattern_MaxX_MaxY_Pult()
	{

		GetmaxSocketHeight();


		pattern_x_width = str2float( __box_size_width ) + 2*str2float( __box_size_depth ) + 2*str2float( __box_overlapping_sides );
		pattern_y_height = 2*str2float( __box_size_height ) + str2float( _roof_length_front ) + str2float( _roof_length_back ) + str2float( _roof_length_top ) + str2float( (string)maxSocketBoth[0] ) + str2float ( (string)maxSocketFront[0] );

		print ("Länge des Dachs vorne: " + _roof_length_front + "Länge des Dachs hinten: " + _roof_length_back);
	
		return;
	}

/// <summary>
/// Pushes every non-null special socket height into its front or back list and into the combined
/// list. It then sorts each list and reverses it, so element 0 holds the last value in sort order.
/// The lists are not cleared here, so each call adds to what earlier calls pushed.
/// </summary>
public virtual void GetmaxSocketHeight()
	{

		if (_box_pattern_special_height_front_left != null)
		{
			maxSocketFront.Push(_box_pattern_special_height_front_left);
			maxSocketBoth.Push(_box_pattern_special_height_front_left);
		}


		if (_box_pattern_special_height_front_right != null)
		{
			maxSocketFront.Push(_box_pattern_special_height_front_right);
			maxSocketBoth.Push(_box_pattern_special_height_front_right);
		}


		if (_box_pattern_special_height_back_left != null)
		{
			maxSocketBack.Push(_box_pattern_special_height_back_left);
			maxSocketBoth.Push(_box_pattern_special_height_back_left);
		}


		if (_box_pattern_special_height_back_right != null)
		{
			maxSocketBack.Push(_box_pattern_special_height_back_right);
			maxSocketBoth.Push(_box_pattern_special_height_back_right);
		}
		
		
		maxSocketFront.sort ();
		maxSocketBack.sort ();
		maxSocketBoth.sort ();
		maxSocketFront.Reverse ();
		maxSocketBack.Reverse ();
		maxSocketBoth.Reverse ();

		return;
	}

/// <summary>
/// Picks one of three info texts: TRIAL_VERSION takes precedence over TEST_VERSION, and the shop
/// text is the fallback. Each text embeds VERSION and DATE.
/// </summary>
public virtual void Main()
	{

		if (TRIAL_VERSION)
			INFO_STRING = "\n\n\n\n\nTrial-Version " + VERSION + "\nvom " + DATE + "\n\nEntwickelt und programmiert von\n\nMuster Software GmbH\nwww.muster-software.example\ninfo@muster-software.example\n";

		else if (TEST_VERSION)
			INFO_STRING = "\n\n\n\n\nTest-Version " + VERSION + "\nvom " + DATE + "\n\nEntwickelt und programmiert von\n\nMuster Software GmbH\nwww.muster-software.example\ninfo@muster-software.example\n";


		else
			INFO_STRING = "\n\n\n\n\nShop Version " + VERSION + "\nvom " + DATE + "\n\nEntwickelt und programmiert von\n\nMuster Software GmbH\nwww.muster-software.example\ninfo@muster-software.example\n\n\nDie Bedienungsanleitung finden Sie\nim Shop unter dem Link:\n\nUnterlagen\nBedienungsanleitung_Viewer.pdf";
	

		return;
	}

	
/// <summary>
/// Runs as a coroutine and must be started with StartCoroutine. It captures the screen to a file
/// named from the save path, the file name and photo_inkrement, with a .png extension. After one
/// second it sets info_foto_saved_bool, and after a second wait it restores the flags. It then
/// toggles preview and calls TakePhoto.
/// </summary>
public virtual IEnumerator fotomodus ()
{
	Application.CaptureScreenshot(speicherpfad_mobile_screenshot +"/"+ speichername +"__"+ photo_inkrement + ".png");

	// foto_modus and Kein_Screenshot stay false through both waits and return to true only at the
	// end.
	foto_modus = false;
	Kein_Screenshot = false;

	yield return new WaitForSeconds(1f);
	info_foto_saved_bool = true;
	yield return new WaitForSeconds(1f);

	foto_modus = true;

	Kein_Screenshot = true;

	preview = !preview;
	mobile_cam.TakePhoto();

}
}
