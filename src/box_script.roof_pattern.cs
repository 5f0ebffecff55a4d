/*
 * Lays out the roof parts of a flat, unfolded box pattern, and sizes and places the 3D roof above
 * the box, by writing Unity transforms. pattern_fold_roof_tri and pattern_fold_roof_box follow the
 * same steps. They read sizes from string fields and lift the front panel. They stack roof strips
 * above the box top and move the two gable pieces apart by a factor relative to the width. Then
 * they size the side overlap flaps and their top tabs. The box variant adds a top strip between
 * the back and front strips. roof_update scales and raises the roof object, then calls the builder
 * for the chosen style. Many steps read a transform that an earlier line has just written, so the
 * order of the lines matters.
 */
using UnityEngine;

public partial class box_script : MonoBehaviour {
    /// <summary>
    /// Vector3 is a struct, so v is a copy and the returned copy has one component replaced. This
    /// is how the code changes one axis of a transform's position, rotation or scale: assigning to
    /// a component of the struct a transform property returns is a compile error in C#.
    /// </summary>
    static Vector3 vector_with_x(Vector3 v, float value) { v.x = value; return v; }
    static Vector3 vector_with_y(Vector3 v, float value) { v.y = value; return v; }
    static Vector3 vector_with_z(Vector3 v, float value) { v.z = value; return v; }

    // ############ PATTERN SHAPES - ROOF ############
	public virtual void pattern_fold_roof_tri() {
        // Each size is parsed from its string field with str2float and passed through mm2m, so
        // every length below is in the same unit.
        float width = mm2m(str2float(__box_size_width));
		float height = mm2m(str2float(__box_size_height));
		float depth = mm2m(str2float(__box_size_depth));
        float roof_height = mm2m(str2float(_roof_height));
        float roof_length_front = mm2m(str2float(_roof_length_front));
        float roof_length_back = mm2m(str2float(_roof_length_back));
        // This style has only the front and back roof strips, so their sum is the extra length
        // that the front panel is lifted by below.
        float roof_length_sum = roof_length_front + roof_length_back;
        float sides_length = mm2m(str2float(__box_overlapping_sides));
        float top_length = mm2m(str2float(__box_overlapping_top));

        // Only the two front special heights are used here. Each one lengthens the side overlap
        // flap on its side and moves that flap down by the same amount.
        float special_height_front_left = mm2m(str2float(_box_pattern_special_height_front_left));
        float special_height_front_right = mm2m(str2float(_box_pattern_special_height_front_right));

        // __pos is reused to hold each computed coordinate in turn before that coordinate is
        // written.
        float __pos;
        float __height, __tri_factor;
        
        // Fix model rotation
        __box_roof_obj.transform.localEulerAngles = vector_with_y(__box_roof_obj.transform.localEulerAngles, 180);

        // Called before the visibility changes, so the hide and show calls that follow decide the
        // final state of these objects.
        pattern_fold_roof_none();
        set_visibility(__box_top_obj, false);
        set_visibility(__box_roof_top_obj, false);
        set_visibility(__box_roof_front_obj, false);
        set_visibility(__box_roof_back_obj, false);

        set_visibility(__box_roof_front_pattern, true);
        set_visibility(__box_roof_back_pattern,  true);
        set_visibility(__pattern_text_roof_front_obj, true);
        set_visibility(__pattern_text_tri_left_obj,   true);
        set_visibility(__pattern_text_tri_right_obj,  true);

        // FRONT
        __height = height * 2 + roof_length_sum;
        // The lift is stored as a ratio to height, not as a length. With height 0.1 and roof
        // strips totalling 0.3, __height is 0.5 and the local y becomes 5. A zero height makes
        // this division give infinity, or NaN if the strips also total zero.
        __pos = __height / height;
        // The front panel must be moved first, because the text and foot lines that follow read
        // its world position. The front text ends up half a height below that y, plus half the
        // roof strip total.
        __box_front_obj.transform.localPosition = vector_with_y(__box_front_obj.transform.localPosition, __pos);

        // PATTERN FRONT
        float __pattern_text_pos = __box_front_obj.transform.position.y - height*0.5f + roof_length_sum*0.5f;
        /// PATTERN FRONT -- TEXT
        __pattern_text_front_obj.transform.position = vector_with_y(__pattern_text_front_obj.transform.position, __pattern_text_pos);
        /// PATTERN FRONT -- PATTERN
        __pattern_stuff_foot_front_obj.transform.position = __box_front_obj.transform.position;

        // Puts the foot text at the top edge of the foot piece, using half its local y scale. The
        // foot piece was just given the front panel's world position, so this line must come after
        // that copy.
        __pos = __pattern_stuff_foot_front_obj.transform.position.y + __pattern_stuff_foot_front_obj.transform.localScale.y*0.5f;
        __pattern_text_foot_front_obj.transform.position = vector_with_y(__pattern_text_foot_front_obj.transform.position, __pos);

        // BACK
        __box_roof_back_pattern.transform.localScale = new Vector3(width, roof_length_back, __box_roof_back_pattern.transform.localScale.z);
        // The back strip sits directly on the box top, at the box's local y plus height. The scale
        // line above sets its length to roof_length_back and keeps its z scale.
        __pos = (__box_obj.transform.localPosition.y + height);
        __box_roof_back_pattern.transform.localPosition = vector_with_y(__box_roof_back_pattern.transform.localPosition, __pos);

        // PATTERN BACK
        // TEXT
        __pattern_text_top_obj.transform.localPosition = vector_with_x(__pattern_text_top_obj.transform.localPosition, 0);
        // The label is centred on x and set to local z -2. Every label in this method repeats this
        // step.
        __pattern_text_top_obj.transform.localPosition = vector_with_z(__pattern_text_top_obj.transform.localPosition, -2);
        // Reads the back strip's world y after the strip has been moved, and adds half the back
        // strip length.
        __pos = __box_roof_back_pattern.transform.position.y + roof_length_back*0.5f;
        __pattern_text_top_obj.transform.position = vector_with_y(__pattern_text_top_obj.transform.position, __pos);

        // FRONT
        __box_roof_front_pattern.transform.localScale = new Vector3(width, roof_length_front, __box_roof_front_pattern.transform.localScale.z);
        // The front strip stacks on the back one. With the box at local y 0, height 0.1, back 0.15
        // and front 0.15, the back strip is at 0.1 and this strip is at 0.4.
        __pos = (__box_obj.transform.localPosition.y + height + roof_length_back + roof_length_front);
        __box_roof_front_pattern.transform.localPosition = vector_with_y(__box_roof_front_pattern.transform.localPosition, __pos);

        // PATTERN FRONT
        __box_roof_front_pattern.transform.localEulerAngles = vector_with_z(__box_roof_front_pattern.transform.localEulerAngles, 180);
        // TEXT
        __pattern_text_roof_front_obj.transform.localPosition = vector_with_x(__pattern_text_roof_front_obj.transform.localPosition, 0);
        __pattern_text_roof_front_obj.transform.localPosition = vector_with_z(__pattern_text_roof_front_obj.transform.localPosition, -2);
        // TEXT --- OBJ
        __pos = __box_roof_front_pattern.transform.position.y - roof_length_front*0.5f;
        // The half-length offset is subtracted here, while for the back strip it is added. Of the
        // two strips, only this one is turned 180 degrees about z above.
        __pattern_text_roof_front_obj.transform.position = vector_with_y(__pattern_text_roof_front_obj.transform.position, __pos);

        // LEFT
        __box_roof_right_obj.transform.localEulerAngles = vector_with_y(__box_roof_right_obj.transform.localEulerAngles, 0);
        // Fix tri model
        __tri_factor = (width+depth)*0.5f / width;
        // __tri_factor is half of width plus depth, divided by width, so it is a ratio rather than
        // a length. Width 0.2 and depth 0.1 give 0.15 / 0.2 = 0.75. It goes to
        // __box_roof_right_obj, and the other gable piece below gets the negated value. A zero
        // width divides by zero.
        __box_roof_right_obj.transform.localPosition = vector_with_x(__box_roof_right_obj.transform.localPosition, __tri_factor);
        // The gable label takes this piece's world x, which is only right after the local x above
        // has been written.
        __pos = __box_roof_right_obj.transform.position.x;
        __pattern_text_tri_right_obj.transform.position = vector_with_x(__pattern_text_tri_right_obj.transform.position, __pos);
        __pattern_text_tri_right_obj.transform.localPosition = vector_with_z(__pattern_text_tri_right_obj.transform.localPosition, -2);
        // Raises the label half the roof height above the piece's world y.
        __pos = __box_roof_right_obj.transform.position.y + roof_height*0.5f;
        __pattern_text_tri_right_obj.transform.position = vector_with_y(__pattern_text_tri_right_obj.transform.position, __pos);
        // RIGHT
        // Rotation fixed above
        __box_roof_left_obj.transform.localEulerAngles = vector_with_y(__box_roof_left_obj.transform.localEulerAngles, 0);
        // Fix tri model
        __pos = -((width+depth)*0.5f / width);
        // The mirror of the piece above: with the same sizes this is -0.75.
        __box_roof_left_obj.transform.localPosition = vector_with_x(__box_roof_left_obj.transform.localPosition, __pos);
        __pos = __box_roof_left_obj.transform.position.x;
        // As above, the label's x is copied from the piece's world x only after that piece has
        // been moved.
        __pattern_text_tri_left_obj.transform.position = vector_with_x(__pattern_text_tri_left_obj.transform.position, __pos);
        __pattern_text_tri_left_obj.transform.localPosition = vector_with_z(__pattern_text_tri_left_obj.transform.localPosition, -2);
        __pos = __box_roof_left_obj.transform.position.y + roof_height*0.5f;
        __pattern_text_tri_left_obj.transform.position = vector_with_y(__pattern_text_tri_left_obj.transform.position, __pos);

        // OVERLAPS
        // SIDES
        // SIDES -- NULL
        __pos = __box_obj.transform.localPosition.y;
        // The overlap group gets the box's local y before any flap is sized or placed.
        __box_pattern_overlap_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_obj.transform.localPosition, __pos);
        // RIGHT
        // RIGHT -- SIDE
        float overlapping_right_depth = height + special_height_front_right + roof_height;
        // The flap length is the box height plus the front right special height plus the roof
        // height. With height 0.1, special height 0.02 and roof height 0.05, the length is 0.17.
        __box_pattern_overlap_right_obj.transform.localScale = new Vector3(sides_length, overlapping_right_depth, __box_pattern_overlap_right_obj.transform.localScale.z);
        // The flap is moved down by that same special height from the right panel's local y.
        __pos = __box_right_obj.transform.localPosition.y - special_height_front_right;
        __box_pattern_overlap_right_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_right_obj.transform.localPosition, __pos);
        __pos = -(width*0.5f + depth + sides_length*0.5f);
        // The right flap sits on negative x, outside half the width, one depth and half its own
        // width. Width 0.2, depth 0.1 and sides 0.02 give -0.21.
        __box_pattern_overlap_right_obj.transform.localPosition = vector_with_x(__box_pattern_overlap_right_obj.transform.localPosition, __pos);
        
        // RIGHT -- TOP
        // RIGHT -- TOP -- OBJ
        __box_pattern_overlap_right_top_obj.transform.localScale = new Vector3(depth, top_length + roof_height, __box_pattern_overlap_right_top_obj.transform.localScale.z);
        // Reads the flap's local y written just above, so this line must come after it. Adding
        // height and the special height puts the top tab above the flap.
        __pos = __box_pattern_overlap_right_obj.transform.localPosition.y + height + special_height_front_right;
        __box_pattern_overlap_right_top_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_right_top_obj.transform.localPosition, __pos);
        __pos = -(width*0.5f + depth*0.5f);
        // The tab is centred half a depth beyond half the width. Width 0.2 and depth 0.1 give
        // -0.15.
        __box_pattern_overlap_right_top_obj.transform.localPosition = vector_with_x(__box_pattern_overlap_right_top_obj.transform.localPosition, __pos);
        // RIGHT -- TOP -- TEXT
        __pos = __box_pattern_overlap_right_top_obj.transform.position.y + roof_height + top_length*0.5f;
        // The tab label sits above the tab's world y by the roof height plus half the top overlap.
        // This matches the tab's y scale of top_length + roof_height.
        __pattern_text_overlapping_right_top_obj.transform.position = vector_with_y(__pattern_text_overlapping_right_top_obj.transform.position, __pos);

        // LEFT
        // LEFT -- SIDE
        float overlapping_left_depth = height + special_height_front_left + roof_height;
        // The left side repeats the right side using the front left special height. With height
        // 0.1, special height 0.03 and roof height 0.05, the flap length is 0.18.
        __box_pattern_overlap_left_obj.transform.localScale = new Vector3(sides_length, overlapping_left_depth, __box_pattern_overlap_left_obj.transform.localScale.z);
        __pos = __box_left_obj.transform.localPosition.y - special_height_front_left;
        __box_pattern_overlap_left_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_left_obj.transform.localPosition, __pos);
        __pos = width*0.5f + depth + sides_length*0.5f;
        // Same offset as the right flap, but on positive x, so the earlier sizes give 0.21.
        __box_pattern_overlap_left_obj.transform.localPosition = vector_with_x(__box_pattern_overlap_left_obj.transform.localPosition, __pos);
        
        // LEFT -- TOP
        // LEFT -- TOP -- OBJ
        __box_pattern_overlap_left_top_obj.transform.localScale = new Vector3(depth, top_length + roof_height, __box_pattern_overlap_left_top_obj.transform.localScale.z);
        // Depends on the left flap's local y written above, in the same way as the right tab.
        __pos = __box_pattern_overlap_left_obj.transform.localPosition.y + height + special_height_front_left;
        __box_pattern_overlap_left_top_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_left_top_obj.transform.localPosition, __pos);
        __pos = width*0.5f + depth*0.5f;
        // Positive mirror of the right tab's x; with width 0.2 and depth 0.1 this is 0.15.
        __box_pattern_overlap_left_top_obj.transform.localPosition = vector_with_x(__box_pattern_overlap_left_top_obj.transform.localPosition, __pos);
        // LEFT -- TOP -- TEXT
        __pos = __box_pattern_overlap_left_top_obj.transform.position.y + roof_height + top_length*0.5f;
        // Same label rule as the right tab: roof height plus half the top overlap above the tab.
        __pattern_text_overlapping_left_top_obj.transform.position = vector_with_y(__pattern_text_overlapping_left_top_obj.transform.position, __pos);
	}

	/// <summary>
	/// Builds the same pattern as pattern_fold_roof_tri, with one more roof strip between the back
	/// and front strips.
	/// </summary>
	public virtual void pattern_fold_roof_box() {
        float width = mm2m(str2float(__box_size_width));
		float height = mm2m(str2float(__box_size_height));
		float depth = mm2m(str2float(__box_size_depth));
        float roof_height = mm2m(str2float(_roof_height));
        float roof_length_front = mm2m(str2float(_roof_length_front));
        float roof_length_back = mm2m(str2float(_roof_length_back));
        // The top strip length joins the sum, so the front panel is lifted further than in the
        // triangular style.
        float roof_length_top = mm2m(str2float(_roof_length_top));
        float roof_length_sum = roof_length_front + roof_length_back + roof_length_top;
        float sides_length = mm2m(str2float(__box_overlapping_sides));
        float top_length = mm2m(str2float(__box_overlapping_top));

        float special_height_front_left = mm2m(str2float(_box_pattern_special_height_front_left));
        float special_height_front_right = mm2m(str2float(_box_pattern_special_height_front_right));

        float __pos;
        float __height;
        
        // Fix model rotation
        __box_roof_obj.transform.localEulerAngles = vector_with_y(__box_roof_obj.transform.localEulerAngles, 180);

        // Runs first so that the shows and hides after it decide the final state. This style also
        // shows the top strip and its label.
        pattern_fold_roof_none();
        set_visibility(__pattern_text_roof_front_obj, true);
        set_visibility(__pattern_text_roof_top_obj, true);
        set_visibility(__pattern_text_tri_left_obj,   true);
        set_visibility(__pattern_text_tri_right_obj,  true);

        set_visibility(__box_top_obj, false);
        set_visibility(__box_roof_top_obj, false);
        set_visibility(__box_roof_front_obj, false);
        set_visibility(__box_roof_back_obj, false);

        set_visibility(__box_roof_front_pattern, true);
        set_visibility(__box_roof_back_pattern,  true);
        set_visibility(__box_roof_top_pattern,  true);

        // FRONT
        __height = (height * 2) + roof_length_sum;
        // With height 0.1 and front 0.1, back 0.1 and top 0.05, the sum is 0.25, so the local y is
        // (0.2 + 0.25) / 0.1 = 4.5. A zero height divides by zero.
        __pos = __height / height;
        // Moved before the text and foot lines below read its world position.
        __box_front_obj.transform.localPosition = vector_with_y(__box_front_obj.transform.localPosition, __pos);

        // PATTERN FRONT
        float __pattern_text_pos = __box_front_obj.transform.position.y - height*0.5f + roof_length_sum*0.5f;
        /// PATTERN FRONT -- TEXT
        __pattern_text_front_obj.transform.position = vector_with_y(__pattern_text_front_obj.transform.position, __pattern_text_pos);
        /// PATTERN FRONT -- PATTERN
        __pattern_stuff_foot_front_obj.transform.position = __box_front_obj.transform.position;

        // The foot label sits at the foot piece's top edge, read after the foot piece has been
        // placed.
        __pos = __pattern_stuff_foot_front_obj.transform.position.y + __pattern_stuff_foot_front_obj.transform.localScale.y*0.5f;
        __pattern_text_foot_front_obj.transform.position = vector_with_y(__pattern_text_foot_front_obj.transform.position, __pos);

        // BACK
        __box_roof_back_pattern.transform.localScale = new Vector3(width, roof_length_back, __box_roof_back_pattern.transform.localScale.z);
        // As in the triangular style, the back strip starts at the box top.
        __pos = (__box_obj.transform.localPosition.y + height);
        __box_roof_back_pattern.transform.localPosition = vector_with_y(__box_roof_back_pattern.transform.localPosition, __pos);

        // PATTERN BACK
        // TEXT
        __pattern_text_top_obj.transform.localPosition = vector_with_x(__pattern_text_top_obj.transform.localPosition, 0);
        __pattern_text_top_obj.transform.localPosition = vector_with_z(__pattern_text_top_obj.transform.localPosition, -2);
        // The label goes half a back strip above the strip's world y.
        __pos = __box_roof_back_pattern.transform.position.y + roof_length_back*0.5f;
        __pattern_text_top_obj.transform.position = vector_with_y(__pattern_text_top_obj.transform.position, __pos);
        
        // TOP
        __box_roof_top_pattern.transform.localScale = new Vector3(width, roof_length_top, __box_roof_top_pattern.transform.localScale.z);
        // The top strip stacks on the back one. Box at local y 0, height 0.1, back 0.1 and top
        // 0.05 put the back strip at 0.1 and this strip at 0.25.
        __pos = __box_obj.transform.localPosition.y + height + roof_length_back + roof_length_top;
        __box_roof_top_pattern.transform.localPosition = vector_with_y(__box_roof_top_pattern.transform.localPosition, __pos);

        // PATTERN TOP
        __box_roof_top_pattern.transform.localEulerAngles = vector_with_z(__box_roof_top_pattern.transform.localEulerAngles, 180);
        // TEXT
        __pattern_text_roof_top_obj.transform.localPosition = vector_with_x(__pattern_text_roof_top_obj.transform.localPosition, 0);
        __pattern_text_roof_top_obj.transform.localPosition = vector_with_z(__pattern_text_roof_top_obj.transform.localPosition, -2);
        // TEXT --- OBJ
        __pos = __box_roof_top_pattern.transform.position.y - roof_length_top*0.5f;
        // Like the front strip, the top strip is turned 180 degrees about z, and its label is
        // offset down by half the strip's length.
        __pattern_text_roof_top_obj.transform.position = vector_with_y(__pattern_text_roof_top_obj.transform.position, __pos);

        // FRONT
        __box_roof_front_pattern.transform.localScale = new Vector3(width, roof_length_front, __box_roof_front_pattern.transform.localScale.z);
        // The front strip now also clears the top strip. With the numbers above and front 0.1, it
        // lands at 0.35.
        __pos = (__box_obj.transform.localPosition.y + height + roof_length_back + roof_length_top + roof_length_front);
        __box_roof_front_pattern.transform.localPosition = vector_with_y(__box_roof_front_pattern.transform.localPosition, __pos);

        // PATTERN FRONT
        __box_roof_front_pattern.transform.localEulerAngles = vector_with_z(__box_roof_front_pattern.transform.localEulerAngles, 180);
        // TEXT
        __pattern_text_roof_front_obj.transform.localPosition = vector_with_x(__pattern_text_roof_front_obj.transform.localPosition, 0);
        __pattern_text_roof_front_obj.transform.localPosition = vector_with_z(__pattern_text_roof_front_obj.transform.localPosition, -2);
        // TEXT --- OBJ
        __pos = __box_roof_front_pattern.transform.position.y - roof_length_front*0.5f;
        // Half the front strip length is subtracted, as for the top strip.
        __pattern_text_roof_front_obj.transform.position = vector_with_y(__pattern_text_roof_front_obj.transform.position, __pos);

        // LEFT
        __box_roof_right_obj.transform.localEulerAngles = vector_with_y(__box_roof_right_obj.transform.localEulerAngles, 0);
        // Fix tri model
        float __tri_factor = (width+depth)*0.5f / width;
        // The gable placement is the same as in the triangular style. It does not depend on any
        // roof strip length.
        __box_roof_right_obj.transform.localPosition = vector_with_x(__box_roof_right_obj.transform.localPosition, __tri_factor);
        __pos = __box_roof_right_obj.transform.position.x;
        __pattern_text_tri_right_obj.transform.position = vector_with_x(__pattern_text_tri_right_obj.transform.position, __pos);
        __pattern_text_tri_right_obj.transform.localPosition = vector_with_z(__pattern_text_tri_right_obj.transform.localPosition, -2);
        __pos = __box_roof_right_obj.transform.position.y + roof_height*0.5f;
        __pattern_text_tri_right_obj.transform.position = vector_with_y(__pattern_text_tri_right_obj.transform.position, __pos);
        // RIGHT
        // Rotation fixed above
        __box_roof_left_obj.transform.localEulerAngles = vector_with_y(__box_roof_left_obj.transform.localEulerAngles, 0);
        // Fix tri model
        __pos = -((width+depth)*0.5f / width);
        // Negated factor for the other gable piece; width 0.2 and depth 0.1 give -0.75.
        __box_roof_left_obj.transform.localPosition = vector_with_x(__box_roof_left_obj.transform.localPosition, __pos);
        __pos = __box_roof_left_obj.transform.position.x;
        __pattern_text_tri_left_obj.transform.position = vector_with_x(__pattern_text_tri_left_obj.transform.position, __pos);
        __pattern_text_tri_left_obj.transform.localPosition = vector_with_z(__pattern_text_tri_left_obj.transform.localPosition, -2);
        __pos = __box_roof_left_obj.transform.position.y + roof_height*0.5f;
        __pattern_text_tri_left_obj.transform.position = vector_with_y(__pattern_text_tri_left_obj.transform.position, __pos);

        // OVERLAPS
        // SIDES
        // SIDES -- NULL
        __pos = __box_obj.transform.localPosition.y;
        // The overlap group is aligned to the box's local y first, as in the triangular style.
        __box_pattern_overlap_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_obj.transform.localPosition, __pos);
        // RIGHT
        // RIGHT -- SIDE
        float overlapping_right_depth = height + special_height_front_right;
        // The flap length is again height plus special height plus roof height. Here roof_height
        // is added in the scale rather than in the variable.
        __box_pattern_overlap_right_obj.transform.localScale = new Vector3(sides_length, overlapping_right_depth + roof_height, __box_pattern_overlap_right_obj.transform.localScale.z);
        __pos = __box_right_obj.transform.localPosition.y - special_height_front_right;
        __box_pattern_overlap_right_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_right_obj.transform.localPosition, __pos);
        __pos = -(width*0.5f + depth + sides_length*0.5f);
        // Same negative x offset as the triangular style: -(width/2 + depth + sides/2).
        __box_pattern_overlap_right_obj.transform.localPosition = vector_with_x(__box_pattern_overlap_right_obj.transform.localPosition, __pos);
        
        // RIGHT -- TOP
        // RIGHT -- TOP -- OBJ
        __box_pattern_overlap_right_top_obj.transform.localScale = new Vector3(depth, top_length + roof_height, __box_pattern_overlap_right_top_obj.transform.localScale.z);
        // Reads the right flap's local y just written, so it must come after the lines above.
        __pos = __box_pattern_overlap_right_obj.transform.localPosition.y + height + special_height_front_right;
        __box_pattern_overlap_right_top_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_right_top_obj.transform.localPosition, __pos);
        __pos = -(width*0.5f + depth*0.5f);
        __box_pattern_overlap_right_top_obj.transform.localPosition = vector_with_x(__box_pattern_overlap_right_top_obj.transform.localPosition, __pos);
        // RIGHT -- TOP -- TEXT
        __pos = __box_pattern_overlap_right_top_obj.transform.position.y + roof_height + top_length*0.5f;
        // The tab label is raised by roof height plus half the top overlap.
        __pattern_text_overlapping_right_top_obj.transform.position = vector_with_y(__pattern_text_overlapping_right_top_obj.transform.position, __pos);

        // LEFT
        // LEFT -- SIDE
        float overlapping_left_depth = height + special_height_front_left;
        // Left flap, with the same length rule using the front left special height.
        __box_pattern_overlap_left_obj.transform.localScale = new Vector3(sides_length, overlapping_left_depth + roof_height, __box_pattern_overlap_left_obj.transform.localScale.z);
        __pos = __box_left_obj.transform.localPosition.y - special_height_front_left;
        __box_pattern_overlap_left_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_left_obj.transform.localPosition, __pos);
        __pos = width*0.5f + depth + sides_length*0.5f;
        // Positive x mirror of the right flap.
        __box_pattern_overlap_left_obj.transform.localPosition = vector_with_x(__box_pattern_overlap_left_obj.transform.localPosition, __pos);
        
        // LEFT -- TOP
        // LEFT -- TOP -- OBJ
        __box_pattern_overlap_left_top_obj.transform.localScale = new Vector3(depth, top_length + roof_height, __box_pattern_overlap_left_top_obj.transform.localScale.z);
        // Depends on the left flap's local y set above.
        __pos = __box_pattern_overlap_left_obj.transform.localPosition.y + height + special_height_front_left;
        __box_pattern_overlap_left_top_obj.transform.localPosition = vector_with_y(__box_pattern_overlap_left_top_obj.transform.localPosition, __pos);
        __pos = width*0.5f + depth*0.5f;
        __box_pattern_overlap_left_top_obj.transform.localPosition = vector_with_x(__box_pattern_overlap_left_top_obj.transform.localPosition, __pos);
        // LEFT -- TOP -- TEXT
        __pos = __box_pattern_overlap_left_top_obj.transform.position.y + roof_height + top_length*0.5f;
        // Same label rule as the right tab.
        __pattern_text_overlapping_left_top_obj.transform.position = vector_with_y(__pattern_text_overlapping_left_top_obj.transform.position, __pos);
	}
	
	/// <summary>
	/// Sizes and lifts the 3D roof, then builds the shape for the given style.
	/// </summary>
	public virtual void roof_update(int style) {
        // GLOBAL / GENERAL
		float width = mm2m(str2float(__box_size_width));
		float depth = mm2m(str2float(__box_size_depth));
		float height = mm2m(str2float(__box_size_height));
        float roof_height = mm2m(str2float(_roof_height));
        float special_height_back_left = mm2m(str2float(_box_pattern_special_height_back_left));
        float special_height_back_right = mm2m(str2float(_box_pattern_special_height_back_right));
        float special_height_front_left = mm2m(str2float(_box_pattern_special_height_front_left));
        float special_height_front_right = mm2m(str2float(_box_pattern_special_height_front_right));
        // The roof is lifted by the largest of the four corner special heights. For example, 0.02,
        // 0.05, 0 and 0.01 give 0.05. If all four are negative, the lift is negative.
        float special_height_max = Mathf.Max(Mathf.Max(special_height_back_left, special_height_back_right), Mathf.Max(special_height_front_left, special_height_front_right));

        // __roof_height is that lift, not the roof's own height. roof_height is only used for the
        // y scale below.
        float __roof_height = special_height_max;

		// ROOF
		__box_roof_obj.transform.localScale = new Vector3(width, roof_height, depth);
		// The box position is copied first so that x and z follow the box.
		__box_roof_obj.transform.localPosition = __box_obj.transform.localPosition;
		// The y is replaced, not offset, by height plus the lift plus positionBoxVertical. Height
		// 0.1, lift 0.05 and positionBoxVertical 0 give 0.15.
		float __buffer = height + __roof_height + positionBoxVertical;
		__box_roof_obj.transform.localPosition = vector_with_y(__box_roof_obj.transform.localPosition, __buffer);

        // Only the tri and box styles call a builder, and the tri builder receives
        // _roof_build_from_front.
        if (style == ROOF_STYLE_TRI) roof_make_tri(_roof_build_from_front);
        else if (style == ROOF_STYLE_BOX) roof_make_box();
        
        // Visibility is set after any builder has run. Every style value except ROOF_STYLE_NONE
        // leaves the roof shown.
        set_visibility(__box_roof_obj, !(style == ROOF_STYLE_NONE));
	}
}
