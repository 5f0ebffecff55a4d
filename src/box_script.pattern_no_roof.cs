/*
 * Lays out a flat box pattern with no roof panels by moving, scaling, rotating, coloring and
 * hiding scene objects held in fields of box_script. One virtual method does all the work in a
 * fixed order. It reads the size and corner-height settings, turns the box, then places the back,
 * top, front and side panels with their labels. It adds lowered foot strips only when some corner
 * height is positive, then builds the side and top overlap flaps and sets the oese pieces and
 * klett bands relative to those flaps. Many later steps read positions or scales written by
 * earlier ones, so the order of the blocks matters.
 */
using UnityEngine;

public partial class box_script : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments and returns nothing; it reads setting strings and object references from
    /// fields of this partial class and writes only transforms, material colors and visibility.
    /// Being virtual, a subclass can replace the whole layout. Most values are set absolutely, but
    /// some world positions are copied from objects before those objects are moved later in this
    /// method, so those results depend on the objects' prior state.
    /// </summary>
    public
    virtual
    void pattern_fold_roof_none ()
    {

        // extract additional metrics
        float box_width
            = mm2m (str2float (__box_size_width));
        // Every size is a setting string passed through str2float and then mm2m before use.
        // box_height and box_width are divisors further down, and as floats a zero value there
        // gives Infinity or NaN instead of an exception.
        float box_height
            = mm2m (str2float (__box_size_height));
        float box_depth
            = mm2m (str2float (__box_size_depth));
        float box_depth_top
            = mm2m (str2float (__box_size_depth_top));
        float box_overlapping_sides
            = mm2m (str2float (__box_overlapping_sides));
        float box_overlapping_top
            = mm2m (str2float (__box_overlapping_top));

        // make text for obsolete roof top invisible
        set_visibility (__pattern_text_roof_front_obj, false);
        // The roof labels are switched off unconditionally, and nothing later in this method shows
        // them again.
        set_visibility (__pattern_text_roof_top_obj, false);
        set_visibility (__pattern_text_tri_left_obj, false);
        set_visibility (__pattern_text_tri_right_obj, false);

        // orient pattern text (back)
        Vector3 _temp_euler
            = __box_obj.transform.localEulerAngles;
        // The box is turned to a y angle of 180 degrees before any position is read, so world
        // positions read later are taken after this turn.
        _temp_euler.y
            = 180.0f;
        __box_obj.transform.localEulerAngles
            = _temp_euler;
        // transform.localPosition returns a Vector3 struct copy, so one component can't be
        // assigned on the property directly. Each change here and below reads the vector, edits
        // one component and writes the whole vector back.
        Vector3 _temp_pos
            = __pattern_text_back_obj.transform.localPosition;
        _temp_pos.x
            = 0;
        __pattern_text_back_obj.transform.localPosition
            = _temp_pos;
        _temp_pos
            = __pattern_text_back_obj.transform.localPosition;
        // Labels get a local z of -2, while the foot strips below use a world z of -1.5. The
        // vector is re-read before this edit, so it starts from the x just written.
        _temp_pos.z
            = -2;
        __pattern_text_back_obj.transform.localPosition
            = _temp_pos;
        // The back label's world y is the back panel's world y plus half the box height; a panel
        // at y 1.0 with box_height 0.4 puts the label at 1.2. Only y changes, so the world x and z
        // just set are kept.
        float _high_iy
            = __box_back_obj.transform.position.y
            + box_height * 0.5f;
        Vector3 _high_pos
            = __pattern_text_back_obj.transform.position;
        _high_pos.y
            = _high_iy;
        __pattern_text_back_obj.transform.position
            = _high_pos;

        // set pattern lowered
        float _back_left_height
            = mm2m (str2float (_box_pattern_special_height_back_left));
        // Four corner heights for the lowered strips, parsed the same way as the box sizes.
        float _back_right_height
            = mm2m (str2float (_box_pattern_special_height_back_right));
        float _front_left_height
            = mm2m (str2float (_box_pattern_special_height_front_left));
        float _front_right_height
            = mm2m (str2float (_box_pattern_special_height_front_right));
        // _max_height is the largest of the four corner heights, found with nested Mathf.Max
        // calls; corners 0.02, 0.01, 0.0 and 0.015 give 0.02. It sets the height of every foot
        // strip and is the denominator for their corner ratios.
        float _max_height
            = Mathf.Max (
                Mathf.Max (
                    _back_left_height,
                    _back_right_height
                )
                ,
                Mathf.Max (
                    _front_left_height,
                    _front_right_height
                )
            )
        ;
        // Only a strictly positive maximum builds the back, left and right strips. Zero,
        // all-negative or NaN heights go to the else branch, so the divisions by _max_height
        // inside this block never see zero.
        if (
            _max_height > 0
        )
        {

            // make text for lowered foot visible
            set_visibility (__pattern_text_foot_obj, true);
            set_visibility (__pattern_text_foot_left_obj, true);
            set_visibility (__pattern_text_foot_right_obj, true);

            // color and scale lowered pattern (back)
            __pattern_stuff_foot_back_obj.renderer.material.color
                = PATTERN_COLOR_FOOT;
            // The back strip spans the full box_width and _max_height, with a z scale of 1.
            __pattern_stuff_foot_back_obj.transform.localScale
                = new Vector3 (
                    box_width,
                    _max_height,
                    1.0f
                );

            // position lowered pattern (back)
            __pattern_stuff_foot_back_obj.transform.position
                = __box_back_obj.transform.position;
            // The strip starts at the back panel's world position, then gets a fixed world z of
            // -1.5 and is lowered by _max_height. The position is re-read before each edit, so
            // each step works on the last written value.
            Vector3 _back_pos
                = __pattern_stuff_foot_back_obj.transform.position;
            _back_pos.z
                = -1.5f;
            __pattern_stuff_foot_back_obj.transform.position
                = _back_pos;
            _back_pos
                = __pattern_stuff_foot_back_obj.transform.position;
            float _back_y
                = _back_pos.y
                - _max_height;
            _back_pos
                = __pattern_stuff_foot_back_obj.transform.position;
            _back_pos.y
                = _back_y;
            __pattern_stuff_foot_back_obj.transform.position
                = _back_pos;
            // Corner points have x of ±0.5 and a y of 1.0 on the top pair. Each lower point is 1
            // minus that corner's height over _max_height: back_right 0.01 with _max_height 0.02
            // gives 0.5, and a corner equal to the maximum gives 0.0. The +0.5 side takes
            // back_right and the -0.5 side takes back_left.
            roof_helper_plane_set_vertices (
                __pattern_stuff_foot_back_obj,
                new Vector3 (
                    0.5f,
                    1.0f,
                    0.0f
                ),
                new Vector3 (
                    0.5f,
                    1.0f - _back_right_height / _max_height,
                    0.0f
                ),
                new Vector3 (
                    -0.5f,
                    1.0f,
                    0.0f
                ),
                new Vector3 (
                    -0.5f,
                    1.0f - _back_left_height / _max_height,
                    0.0f
                )
            );

            // position pattern text (back_left_right)
            Vector3 _score_back_pos
                = __pattern_text_foot_obj.transform.localPosition;
            // The foot label is centered in local x, pushed to local z -2, then raised to the
            // strip's world y plus half of _max_height. It must follow the strip placement above
            // because it reads the strip's final y.
            _score_back_pos.x
                = 0;
            __pattern_text_foot_obj.transform.localPosition
                = _score_back_pos;
            Vector3 _score_back_z_pos
                = __pattern_text_foot_obj.transform.localPosition;
            _score_back_z_pos.z
                = -2;
            __pattern_text_foot_obj.transform.localPosition
                = _score_back_z_pos;
            float _score_back_y
                = __pattern_stuff_foot_back_obj.transform.position.y
                + _max_height * 0.5f;
            Vector3 _score_back_y_pos
                = __pattern_text_foot_obj.transform.position;
            _score_back_y_pos.y
                = _score_back_y;
            __pattern_text_foot_obj.transform.position
                = _score_back_y_pos;

            // color and scale lowered pattern (left)
            __pattern_stuff_foot_left_obj.renderer.material.color
                = PATTERN_COLOR_FOOT_SIDES_LEFT;
            // The left strip is box_depth wide and shares _max_height with the back strip.
            __pattern_stuff_foot_left_obj.transform.localScale
                = new Vector3 (
                    box_depth,
                    _max_height,
                    1.0f
                );

            // position lowered pattern (left)
            __pattern_stuff_foot_left_obj.transform.position
                = __box_left_obj.transform.position;
            // The start point is the left panel's world position as it stands at this moment. That
            // panel's local x is rewritten further down, so this copy comes from its state before
            // that change.
            Vector3 _left_pos
                = __pattern_stuff_foot_left_obj.transform.position;
            _left_pos.z
                = -1.5f;
            __pattern_stuff_foot_left_obj.transform.position
                = _left_pos;
            _left_pos
                = __pattern_stuff_foot_left_obj.transform.position;
            float _left_iy
                = _left_pos.y
                - _max_height;
            _left_pos
                = __pattern_stuff_foot_left_obj.transform.position;
            _left_pos.y
                = _left_iy;
            __pattern_stuff_foot_left_obj.transform.position
                = _left_pos;
            _left_pos
                = __pattern_stuff_foot_left_obj.transform.position;
            // Besides the drop by _max_height, the strip moves +x by half of box_depth; a
            // box_depth of 0.2 shifts it by 0.1. The right strip below uses the opposite sign.
            float _left_ix
                = _left_pos.x
                + box_depth * 0.5f;
            _left_pos
                = __pattern_stuff_foot_left_obj.transform.position;
            _left_pos.x
                = _left_ix;
            __pattern_stuff_foot_left_obj.transform.position
                = _left_pos;
            // On the left strip the +0.5 side is cut by back_left_height and the -0.5 side by
            // front_left_height, so back_left_height shapes both this strip and the back strip.
            roof_helper_plane_set_vertices (
                __pattern_stuff_foot_left_obj,
                new Vector3 (
                    0.5f,
                    1.0f,
                    0.0f
                ),
                new Vector3 (
                    0.5f,
                    1.0f - _back_left_height / _max_height,
                    0.0f
                ),
                new Vector3 (
                    -0.5f,
                    1.0f,
                    0.0f
                ),
                new Vector3 (
                    -0.5f,
                    1.0f - _front_left_height / _max_height,
                    0.0f
                )
            );

            // position pattern text (back_left_left)
            float _foot_left_posx
                = __pattern_stuff_foot_left_obj.transform.position.x;
            // The left label takes the strip's final world x, then local z -2, then the strip's
            // world y plus half of _max_height.
            Vector3 _foot_left_pos
                = __pattern_text_foot_left_obj.transform.position;
            _foot_left_pos.x
                = _foot_left_posx;
            __pattern_text_foot_left_obj.transform.position
                = _foot_left_pos;
            Vector3 _foot_left_local
                = __pattern_text_foot_left_obj.transform.localPosition;
            _foot_left_local.z
                = -2;
            __pattern_text_foot_left_obj.transform.localPosition
                = _foot_left_local;
            float _foot_left_y
                = __pattern_stuff_foot_left_obj.transform.position.y
                + _max_height * 0.5f;
            _foot_left_pos
                = __pattern_text_foot_left_obj.transform.position;
            _foot_left_pos.y
                = _foot_left_y;
            __pattern_text_foot_left_obj.transform.position
                = _foot_left_pos;

            // color and scale lowered pattern (right)
            __pattern_stuff_foot_right_obj.renderer.material.color
                = PATTERN_COLOR_FOOT_SIDES_RIGHT;
            // The right strip mirrors the left one. It has the same box_depth by _max_height size
            // and its own color constant, and it starts from the right panel's current world
            // position.
            __pattern_stuff_foot_right_obj.transform.localScale
                = new Vector3 (
                    box_depth,
                    _max_height,
                    1.0f
                );

            // position lowered pattern (right)
            __pattern_stuff_foot_right_obj.transform.position
                = __box_right_obj.transform.position;
            Vector3 _right_pos
                = __pattern_stuff_foot_right_obj.transform.position;
            _right_pos.z
                = -1.5f;
            __pattern_stuff_foot_right_obj.transform.position
                = _right_pos;
            _right_pos
                = __pattern_stuff_foot_right_obj.transform.position;
            float _right_iy
                = _right_pos.y
                - _max_height;
            _right_pos
                = __pattern_stuff_foot_right_obj.transform.position;
            _right_pos.y
                = _right_iy;
            __pattern_stuff_foot_right_obj.transform.position
                = _right_pos;
            _right_pos
                = __pattern_stuff_foot_right_obj.transform.position;
            // The x shift is minus half of box_depth, the mirror of the left strip's plus half.
            float _right_ix
                = _right_pos.x
                - box_depth * 0.5f;
            _right_pos
                = __pattern_stuff_foot_right_obj.transform.position;
            _right_pos.x
                = _right_ix;
            __pattern_stuff_foot_right_obj.transform.position
                = _right_pos;
            // Here the +0.5 side uses front_right_height and the -0.5 side uses back_right_height,
            // the reverse of the left strip's back-then-front pairing.
            roof_helper_plane_set_vertices (
                __pattern_stuff_foot_right_obj,
                new Vector3 (
                    0.5f,
                    1.0f,
                    0.0f
                ),
                new Vector3 (
                    0.5f,
                    1.0f - _front_right_height / _max_height,
                    0.0f
                ),
                new Vector3 (
                    -0.5f,
                    1.0f,
                    0.0f
                ),
                new Vector3 (
                    -0.5f,
                    1.0f - _back_right_height / _max_height,
                    0.0f
                )
            );

            // position pattern text (back_left_right)
            float _foot_right_posx
                = __pattern_stuff_foot_right_obj.transform.position.x;
            // Same label placement as on the left side, read from the right strip after it is
            // fully positioned.
            Vector3 _foot_right_pos
                = __pattern_text_foot_right_obj.transform.position;
            _foot_right_pos.x
                = _foot_right_posx;
            __pattern_text_foot_right_obj.transform.position
                = _foot_right_pos;
            Vector3 _foot_right_local
                = __pattern_text_foot_right_obj.transform.localPosition;
            _foot_right_local.z
                = -2;
            __pattern_text_foot_right_obj.transform.localPosition
                = _foot_right_local;
            float _foot_right_y
                = __pattern_stuff_foot_right_obj.transform.position.y
                + _max_height * 0.5f;
            _foot_right_pos
                = __pattern_text_foot_right_obj.transform.position;
            _foot_right_pos.y
                = _foot_right_y;
            __pattern_text_foot_right_obj.transform.position
                = _foot_right_pos;
        }
        // no height for pattern below
        else
        {

            // make obsolete patterns invisible
            set_visibility (__pattern_stuff_foot_back_obj, false);
            // When no corner height is positive, the three strips and their three labels are
            // hidden. The front strip and its label are handled by a second check further down.
            set_visibility (__pattern_stuff_foot_left_obj, false);
            set_visibility (__pattern_stuff_foot_right_obj, false);
            set_visibility (__pattern_text_foot_obj, false);
            set_visibility (__pattern_text_foot_left_obj, false);
            set_visibility (__pattern_text_foot_right_obj, false);
        }

        // scale top pattern (back)
        float _scale_y
            = (box_height + box_depth_top)
            / box_height;
        // The top panel's local y is (box_height + box_depth_top) / box_height, a value in units
        // of box_height; box_height 0.2 with box_depth_top 0.1 gives 1.5.
        Vector3 _local_top
            = __box_top_obj.transform.localPosition;
        _local_top.y
            = _scale_y;
        __box_top_obj.transform.localPosition
            = _local_top;
        Vector3 _temp
            = __box_top_obj.transform.localEulerAngles;
        // The top panel is flipped to an x angle of 180 degrees, and only the x of its Euler
        // angles is replaced.
        _temp.x
            = 180;
        __box_top_obj.transform.localEulerAngles
            = _temp;
        // Its y scale is box_depth_top / box_height, which is 0.5 for the same 0.2 and 0.1
        // example.
        float _scale
            = box_depth_top
            / box_height;
        Vector3 _scaled
            = __box_top_obj.transform.localScale;
        _scaled.y
            = _scale;
        __box_top_obj.transform.localScale
            = _scaled;
        Vector3 _temp_top
            = __pattern_text_top_obj.transform.localPosition;
        _temp_top.x
            = 0;
        __pattern_text_top_obj.transform.localPosition
            = _temp_top;
        Vector3 _temp_top_z
            = __pattern_text_top_obj.transform.localPosition;
        _temp_top_z.z
            = -2;
        __pattern_text_top_obj.transform.localPosition
            = _temp_top_z;
        // The top label goes below the top panel's world y by half of box_depth_top. This read
        // comes after the panel's position, angle and scale are set.
        float _high_iy_top
            = __box_top_obj.transform.position.y
            - box_depth_top * 0.5f;
        Vector3 _high_top
            = __pattern_text_top_obj.transform.position;
        _high_top.y
            = _high_iy_top;
        __pattern_text_top_obj.transform.position
            = _high_top;

        // scale bottom pattern (front)
        float _scale_y1
            = (box_height * 2 + box_depth_top)
            / box_height;
        // The front panel's local y is (2 * box_height + box_depth_top) / box_height. With 0.2 and
        // 0.1 this is 2.5, one box_height past the top panel's 1.5.
        Vector3 _local_front
            = __box_front_obj.transform.localPosition;
        _local_front.y
            = _scale_y1;
        __box_front_obj.transform.localPosition
            = _local_front;
        Vector3 _temp1
            = __box_front_obj.transform.localEulerAngles;
        _temp1.x
            = 180;
        __box_front_obj.transform.localEulerAngles
            = _temp1;
        Vector3 _temp_front
            = __pattern_text_front_obj.transform.localPosition;
        _temp_front.x
            = 0;
        __pattern_text_front_obj.transform.localPosition
            = _temp_front;
        Vector3 _temp_front_z
            = __pattern_text_front_obj.transform.localPosition;
        _temp_front_z.z
            = -2;
        __pattern_text_front_obj.transform.localPosition
            = _temp_front_z;
        // The front label sits half a box_height below the front panel's world y.
        float _high_iy_front
            = __box_front_obj.transform.position.y
            - box_height * 0.5f;
        Vector3 _high_front
            = __pattern_text_front_obj.transform.position;
        _high_front.y
            = _high_iy_front;
        __pattern_text_front_obj.transform.position
            = _high_front;

        // set pattern lowered
        if (
            _max_height > 0
        )
        {

            // make text for lowered foot visible
            set_visibility (__pattern_text_foot_front_obj, true);

            // color and scale lowered pattern (front)
            __pattern_stuff_foot_front_obj.renderer.material.color
                = PATTERN_COLOR_FOOT;
            // A second check on the same _max_height builds the front strip, which is box_width by
            // _max_height like the back strip. Unlike the other strips it is not lowered or
            // shifted; it is only moved to world z -1.5 at the front panel's position.
            __pattern_stuff_foot_front_obj.transform.localScale
                = new Vector3 (
                    box_width,
                    _max_height,
                    1.0f
                );

            // position lowered pattern (front)
            __pattern_stuff_foot_front_obj.transform.position
                = __box_front_obj.transform.position;
            Vector3 _back_front_pos
                = __pattern_stuff_foot_front_obj.transform.position;
            _back_front_pos.z
                = -1.5f;
            __pattern_stuff_foot_front_obj.transform.position
                = _back_front_pos;
            // The front strip's points run from y 0 up to each corner height over _max_height,
            // with front_right on the +0.5 side and front_left on the -0.5 side. front_right 0.01
            // with _max_height 0.02 puts that corner at 0.5.
            roof_helper_plane_set_vertices (
                __pattern_stuff_foot_front_obj,
                new Vector3 (
                    0.5f,
                    _front_right_height / _max_height,
                    0.0f
                ),
                new Vector3 (
                    0.5f,
                    0.0f,
                    0.0f
                ),
                new Vector3 (
                    -0.5f,
                    _front_left_height / _max_height,
                    0.0f
                ),
                new Vector3 (
                    -0.5f,
                    0.0f,
                    0.0f
                )
            );

            // position pattern text (front)
            Vector3 _score_front_pos
                = __pattern_text_foot_front_obj.transform.localPosition;
            // Front label placement follows the same sequence as the back label: x 0, local z -2,
            // then strip y plus half of _max_height.
            _score_front_pos.x
                = 0;
            __pattern_text_foot_front_obj.transform.localPosition
                = _score_front_pos;
            Vector3 _score_front_z_pos
                = __pattern_text_foot_front_obj.transform.localPosition;
            _score_front_z_pos.z
                = -2;
            __pattern_text_foot_front_obj.transform.localPosition
                = _score_front_z_pos;
            float _score_front_y
                = __pattern_stuff_foot_front_obj.transform.position.y
                + _max_height * 0.5f;
            Vector3 _score_front_y_pos
                = __pattern_text_foot_front_obj.transform.position;
            _score_front_y_pos.y
                = _score_front_y;
            __pattern_text_foot_front_obj.transform.position
                = _score_front_y_pos;
        }
        // no height for pattern below
        else
        {

            // make obsolete patterns invisible
            set_visibility (__pattern_stuff_foot_front_obj, false);
            // Only the front strip and its label are hidden here, because the other strips were
            // handled by the first check.
            set_visibility (__pattern_text_foot_front_obj, false);
        }

        // rotate pattern text (left)
        Vector3 _left_euler
            = __box_left_obj.transform.localEulerAngles;
        // The left panel's y angle is set to 0, then its local x is moved beside the width.
        _left_euler.y
            = 0;
        __box_left_obj.transform.localEulerAngles
            = _left_euler;
        // _left_x is minus (box_width + box_depth) / 2, divided by box_width. Width 0.3 and depth
        // 0.2 give -0.25 / 0.3 ≈ -0.833.
        float _left_x
            = -((box_width + box_depth) * 0.5f)
            / box_width;
        Vector3 _left_local
            = __box_left_obj.transform.localPosition;
        _left_local.x
            = _left_x;
        __box_left_obj.transform.localPosition
            = _left_local;
        // The left label copies the panel's world x after the move, gets local z -2, and is raised
        // to the panel's world y plus half of box_height.
        float _left_text_x
            = __box_left_obj.transform.position.x;
        Vector3 _left_text_pos
            = __pattern_text_left_obj.transform.position;
        _left_text_pos.x
            = _left_text_x;
        __pattern_text_left_obj.transform.position
            = _left_text_pos;
        Vector3 _temp_left
            = __pattern_text_left_obj.transform.localPosition;
        _temp_left.z
            = -2;
        __pattern_text_left_obj.transform.localPosition
            = _temp_left;
        float _high_iy_left
            = __box_left_obj.transform.position.y
            + box_height * 0.5f;
        Vector3 _high_left
            = __pattern_text_left_obj.transform.position;
        _high_left.y
            = _high_iy_left;
        __pattern_text_left_obj.transform.position
            = _high_left;

        // rotate pattern text (right)
        Vector3 _right_euler
            = __box_right_obj.transform.localEulerAngles;
        _right_euler.y
            = 0;
        __box_right_obj.transform.localEulerAngles
            = _right_euler;
        // Mirror of _left_x with a positive sign, so width 0.3 and depth 0.2 give about +0.833.
        float _right_x
            = (box_width + box_depth) * 0.5f
            / box_width;
        Vector3 _right_local
            = __box_right_obj.transform.localPosition;
        _right_local.x
            = _right_x;
        __box_right_obj.transform.localPosition
            = _right_local;
        float _right_text_x
            = __box_right_obj.transform.position.x;
        Vector3 _right_text_pos
            = __pattern_text_right_obj.transform.position;
        _right_text_pos.x
            = _right_text_x;
        __pattern_text_right_obj.transform.position
            = _right_text_pos;
        Vector3 _temp_right
            = __pattern_text_right_obj.transform.localPosition;
        _temp_right.z
            = -2;
        __pattern_text_right_obj.transform.localPosition
            = _temp_right;
        float _high_iy_right
            = __box_right_obj.transform.position.y
            + box_height * 0.5f;
        Vector3 _high_right
            = __pattern_text_right_obj.transform.position;
        _high_right.y
            = _high_iy_right;
        __pattern_text_right_obj.transform.position
            = _high_right;

        // translate right overlapping parts
        float _ypos
            = __box_obj.transform.localPosition.y;
        // The overlap group's local y is copied from the box's local y.
        Vector3 _over_y
            = __box_pattern_overlap_obj.transform.localPosition;
        _over_y.y
            = _ypos;
        __box_pattern_overlap_obj.transform.localPosition
            = _over_y;
        // The right side flap is box_overlapping_sides wide and box_height plus front_right_height
        // tall, and it keeps its existing z scale. Its local y is the right panel's local y
        // lowered by the same front_right_height.
        float _over_right_h
            = box_height
            + _front_right_height;
        __box_pattern_overlap_right_obj.transform.localScale
            = new Vector3 (
                box_overlapping_sides,
                _over_right_h,
                __box_pattern_overlap_right_obj.transform.localScale.z
            );
        float _over_right_y
            = __box_right_obj.transform.localPosition.y
            - _front_right_height;
        Vector3 _pos_right
            = __box_pattern_overlap_right_obj.transform.localPosition;
        _pos_right.y
            = _over_right_y;
        __box_pattern_overlap_right_obj.transform.localPosition
            = _pos_right;
        // The right flap's local x is minus (half the width + the full depth + half the flap
        // width). Width 0.3, depth 0.2 and flap 0.02 give -(0.15 + 0.2 + 0.01) = -0.36.
        float _over_right_x
            = -(
                (
                    box_width * 0.5f
                    + box_depth
                    + box_overlapping_sides * 0.5f
                )
                );
        Vector3 _overlapping_x
            = __box_pattern_overlap_right_obj.transform.localPosition;
        _overlapping_x.x
            = _over_right_x;
        __box_pattern_overlap_right_obj.transform.localPosition
            = _overlapping_x;
        // The right flap label copies the flap's final world x, takes local z -2, and is raised by
        // half of _over_right_h above the flap's world y.
        float _right_posx
            = __box_pattern_overlap_right_obj.transform.position.x;
        Vector3 _overlap_text_x
            = __pattern_text_overlapping_right_obj.transform.position;
        _overlap_text_x.x
            = _right_posx;
        __pattern_text_overlapping_right_obj.transform.position
            = _overlap_text_x;
        Vector3 _overlap_z_temp
            = __pattern_text_overlapping_right_obj.transform.localPosition;
        _overlap_z_temp.z
            = -2;
        __pattern_text_overlapping_right_obj.transform.localPosition
            = _overlap_z_temp;
        float _over_high_y
            = __box_pattern_overlap_right_obj.transform.position.y
            + _over_right_h * 0.5f;
        Vector3 _overlap_text_y
            = __pattern_text_overlapping_right_obj.transform.position;
        _overlap_text_y.y
            = _over_high_y;
        __pattern_text_overlapping_right_obj.transform.position
            = _overlap_text_y;
        // The right top flap is box_depth wide and box_overlapping_top tall, and it keeps its z
        // scale.
        __box_pattern_overlap_right_top_obj.transform.localScale
            = new Vector3 (
                box_depth,
                box_overlapping_top,
                __box_pattern_overlap_right_top_obj.transform.localScale.z
            );
        // Its local y is the side flap's local y plus box_height plus front_right_height. Because
        // that flap was lowered by front_right_height, the heights cancel and the result is the
        // right panel's local y plus box_height. For a panel y of 0.1, height 0.2 and corner 0.03:
        // 0.07 + 0.2 + 0.03 = 0.3.
        float _top_y
            = __box_pattern_overlap_right_obj.transform.localPosition.y
            + box_height
            + _front_right_height;
        Vector3 _top_pos
            = __box_pattern_overlap_right_top_obj.transform.localPosition;
        _top_pos.y
            = _top_y;
        __box_pattern_overlap_right_top_obj.transform.localPosition
            = _top_pos;
        // The top flap's local x is minus (half the width + half the depth); width 0.3 and depth
        // 0.2 give -0.25. That places it between the width edge at -0.15 and the side flap at
        // -0.36 in the same example.
        float _top_x
            = -(
                (
                    box_width * 0.5f
                    + box_depth * 0.5f
                )
                );
        Vector3 _top_temp
            = __box_pattern_overlap_right_top_obj.transform.localPosition;
        _top_temp.x
            = _top_x;
        __box_pattern_overlap_right_top_obj.transform.localPosition
            = _top_temp;
        // The right top label follows the top flap's world x, sits at local z -2, and is placed
        // half of box_overlapping_top above the flap's world y.
        float _top_posx
            = __box_pattern_overlap_right_top_obj.transform.position.x;
        Vector3 _top_text_x
            = __pattern_text_overlapping_right_top_obj.transform.position;
        _top_text_x.x
            = _top_posx;
        __pattern_text_overlapping_right_top_obj.transform.position
            = _top_text_x;
        Vector3 _temp_top_text
            = __pattern_text_overlapping_right_top_obj.transform.localPosition;
        _temp_top_text.z
            = -2;
        __pattern_text_overlapping_right_top_obj.transform.localPosition
            = _temp_top_text;
        float _top_high_y
            = __box_pattern_overlap_right_top_obj.transform.position.y
            + box_overlapping_top * 0.5f;
        Vector3 _top_text_y
            = __pattern_text_overlapping_right_top_obj.transform.position;
        _top_text_y.y
            = _top_high_y;
        __pattern_text_overlapping_right_top_obj.transform.position
            = _top_text_y;

        // translate left overlapping parts
        float _over_left_h
            = box_height
            + _front_left_height;
        // The left flap repeats the right flap's sizing, with front_left_height in place of
        // front_right_height.
        __box_pattern_overlap_left_obj.transform.localScale
            = new Vector3 (
                box_overlapping_sides,
                _over_left_h,
                __box_pattern_overlap_left_obj.transform.localScale.z
            );
        float _over_left_y
            = __box_left_obj.transform.localPosition.y
            - _front_left_height;
        Vector3 _overlap_left_y
            = __box_pattern_overlap_left_obj.transform.localPosition;
        _overlap_left_y.y
            = _over_left_y;
        __box_pattern_overlap_left_obj.transform.localPosition
            = _overlap_left_y;
        // Same magnitude as the right flap's x with a positive sign, giving +0.36 in the earlier
        // example.
        float _over_left_x
            = (
                box_width * 0.5f
                + box_depth
                + box_overlapping_sides * 0.5f
            )
            ;
        Vector3 _overlap_left_x
            = __box_pattern_overlap_left_obj.transform.localPosition;
        _overlap_left_x.x
            = _over_left_x;
        __box_pattern_overlap_left_obj.transform.localPosition
            = _overlap_left_x;
        // Label placement matches the right flap's, using _over_left_h.
        float _left_posx
            = __box_pattern_overlap_left_obj.transform.position.x;
        Vector3 _overlap_text_left_x
            = __pattern_text_overlapping_left_obj.transform.position;
        _overlap_text_left_x.x
            = _left_posx;
        __pattern_text_overlapping_left_obj.transform.position
            = _overlap_text_left_x;
        Vector3 _overlap_z_left
            = __pattern_text_overlapping_left_obj.transform.localPosition;
        _overlap_z_left.z
            = -2;
        __pattern_text_overlapping_left_obj.transform.localPosition
            = _overlap_z_left;
        float _overlap_left_y1
            = __box_pattern_overlap_left_obj.transform.position.y
            + _over_left_h * 0.5f;
        Vector3 _overlap_text_left_y
            = __pattern_text_overlapping_left_obj.transform.position;
        _overlap_text_left_y.y
            = _overlap_left_y1;
        __pattern_text_overlapping_left_obj.transform.position
            = _overlap_text_left_y;

        // adjust assets on the overlapping regions
        float _klett_band_width
            = mm2m (str2float (__pattern_klettband_size));
        // The klett band and oese sizes and distances are read after the flaps are built. Each
        // piece below is positioned from a flap's world position and x scale, which are final only
        // at this point.
        float _klett_band_distance
            = mm2m (str2float (__pattern_klettband_distance));
        float _oese_width
            = mm2m (str2float (__pattern_oese_size));
        float _oese_distance_side
            = mm2m (str2float (__pattern_oese_distance_side));
        float _oese_distance_top
            = mm2m (str2float (__pattern_oese_distance_top));
        float _oese_distance_bottom
            = mm2m (str2float (__pattern_oese_distance_bottom));

        // left oeses downsize
        __pattern_stuff_oese_left1_obj.transform.localScale
            = new Vector3 (
                _oese_width,
                _oese_width,
                _oese_width
            );
        // Each oese gets a uniform scale of _oese_width and starts at the left flap's world
        // position. The steps that follow adjust its y and x by offsets from there.
        __pattern_stuff_oese_left1_obj.transform.position
            = __box_pattern_overlap_left_obj.transform.position;
        // left1 goes to the top: it rises by box_height minus half of _oese_width, then drops by
        // _oese_distance_top. Height 0.2, width 0.01 and top distance 0.02 give a net rise of 0.2
        // - 0.005 - 0.02 = 0.175.
        float _high_y_left_top
            = __pattern_stuff_oese_left1_obj.transform.position.y
            + (box_height - _oese_width * 0.5f);
        Vector3 _high_left_top
            = __pattern_stuff_oese_left1_obj.transform.position;
        _high_left_top.y
            = _high_y_left_top;
        __pattern_stuff_oese_left1_obj.transform.position
            = _high_left_top;
        float _high_y_left_bottom
            = __pattern_stuff_oese_left1_obj.transform.position.y
            - _oese_distance_top;
        Vector3 _high_left_bottom
            = __pattern_stuff_oese_left1_obj.transform.position;
        _high_left_bottom.y
            = _high_y_left_bottom;
        __pattern_stuff_oese_left1_obj.transform.position
            = _high_left_bottom;
        // x moves by half the gap between the flap's x scale and _oese_width, then back by
        // _oese_distance_side. The flap's x scale is box_overlapping_sides from above, so a 0.02
        // flap, 0.01 oese and 0.003 side distance give 0.005 - 0.003 = 0.002.
        float _high_x_left_side
            = __pattern_stuff_oese_left1_obj.transform.position.x
            + (
                __box_pattern_overlap_left_obj.transform.localScale.x
                - _oese_width
            ) * 0.5f;
        Vector3 _high_left_side
            = __pattern_stuff_oese_left1_obj.transform.position;
        _high_left_side.x
            = _high_x_left_side;
        __pattern_stuff_oese_left1_obj.transform.position
            = _high_left_side;
        float _high_x_left_side1
            = __pattern_stuff_oese_left1_obj.transform.position.x
            - _oese_distance_side;
        Vector3 _high_left_side1
            = __pattern_stuff_oese_left1_obj.transform.position;
        _high_left_side1.x
            = _high_x_left_side1;
        __pattern_stuff_oese_left1_obj.transform.position
            = _high_left_side1;

        __pattern_stuff_oese_left2_obj.transform.localScale
            = new Vector3 (
                _oese_width,
                _oese_width,
                _oese_width
            );
        __pattern_stuff_oese_left2_obj.transform.position
            = __box_pattern_overlap_left_obj.transform.position;
        // left2 rises by half of (box_height + _oese_width) and uses no top or bottom distance;
        // 0.2 and 0.01 give 0.105.
        float _high_y_left_top1
            = __pattern_stuff_oese_left2_obj.transform.position.y
            + (box_height + _oese_width) * 0.5f;
        Vector3 _left2_top
            = __pattern_stuff_oese_left2_obj.transform.position;
        _left2_top.y
            = _high_y_left_top1;
        __pattern_stuff_oese_left2_obj.transform.position
            = _left2_top;
        // Same x rule as left1: half the flap-minus-oese gap, then minus _oese_distance_side.
        float _high_x_left_side2
            = __pattern_stuff_oese_left2_obj.transform.position.x
            + (
                __box_pattern_overlap_left_obj.transform.localScale.x
                - _oese_width
            ) * 0.5f;
        Vector3 _left2_side
            = __pattern_stuff_oese_left2_obj.transform.position;
        _left2_side.x
            = _high_x_left_side2;
        __pattern_stuff_oese_left2_obj.transform.position
            = _left2_side;
        float _high_x_left_side3
            = __pattern_stuff_oese_left2_obj.transform.position.x
            - _oese_distance_side;
        Vector3 _left2_side1
            = __pattern_stuff_oese_left2_obj.transform.position;
        _left2_side1.x
            = _high_x_left_side3;
        __pattern_stuff_oese_left2_obj.transform.position
            = _left2_side1;

        __pattern_stuff_oese_left3_obj.transform.localScale
            = new Vector3 (
                _oese_width,
                _oese_width,
                _oese_width
            );
        __pattern_stuff_oese_left3_obj.transform.position
            = __box_pattern_overlap_left_obj.transform.position;
        // left3 rises by half of _oese_width and then by _oese_distance_bottom, a total of 0.005
        // plus that distance in the example.
        float _left3_top
            = __pattern_stuff_oese_left3_obj.transform.position.y
            + _oese_width * 0.5f;
        Vector3 _high_left_top3
            = __pattern_stuff_oese_left3_obj.transform.position;
        _high_left_top3.y
            = _left3_top;
        __pattern_stuff_oese_left3_obj.transform.position
            = _high_left_top3;
        float _left3_bottom
            = __pattern_stuff_oese_left3_obj.transform.position.y
            + _oese_distance_bottom;
        Vector3 _left3_bottom3
            = __pattern_stuff_oese_left3_obj.transform.position;
        _left3_bottom3.y
            = _left3_bottom;
        __pattern_stuff_oese_left3_obj.transform.position
            = _left3_bottom3;
        // x again uses the flap-width gap and the side distance, so all three left oese pieces end
        // at the same world x.
        float _oese_left_x
            = __pattern_stuff_oese_left3_obj.transform.position.x
            + (
                __box_pattern_overlap_left_obj.transform.localScale.x
                - _oese_width
            ) * 0.5f;
        Vector3 _oese_left_pos
            = __pattern_stuff_oese_left3_obj.transform.position;
        _oese_left_pos.x
            = _oese_left_x;
        __pattern_stuff_oese_left3_obj.transform.position
            = _oese_left_pos;
        Vector3 _oese_left_posx
            = __pattern_stuff_oese_left3_obj.transform.position;
        float _oese_left_distance_side
            = _oese_left_posx.x
            - _oese_distance_side;
        _oese_left_posx
            = __pattern_stuff_oese_left3_obj.transform.position;
        _oese_left_posx.x
            = _oese_left_distance_side;
        __pattern_stuff_oese_left3_obj.transform.position
            = _oese_left_posx;

        // right oeses downsize
        __pattern_stuff_oese_right1_obj.transform.localScale
            = new Vector3 (
                _oese_width,
                _oese_width,
                _oese_width
            );
        // The right oese pieces mirror the left ones. They take the same y steps from the right
        // flap's world position, but x moves by minus half the gap and then plus
        // _oese_distance_side.
        __pattern_stuff_oese_right1_obj.transform.position
            = __box_pattern_overlap_right_obj.transform.position;
        float _high_y_right_top
            = __pattern_stuff_oese_right1_obj.transform.position.y
            + (box_height - _oese_width * 0.5f);
        Vector3 _right_top
            = __pattern_stuff_oese_right1_obj.transform.position;
        _right_top.y
            = _high_y_right_top;
        __pattern_stuff_oese_right1_obj.transform.position
            = _right_top;
        float _high_y_right_bottom
            = __pattern_stuff_oese_right1_obj.transform.position.y
            - _oese_distance_top;
        Vector3 _right_bottom
            = __pattern_stuff_oese_right1_obj.transform.position;
        _right_bottom.y
            = _high_y_right_bottom;
        __pattern_stuff_oese_right1_obj.transform.position
            = _right_bottom;
        // A 0.02 flap, 0.01 oese and 0.003 side distance give -0.005 + 0.003 = -0.002 from the
        // flap's x.
        float _high_x_right_side
            = __pattern_stuff_oese_right1_obj.transform.position.x
            - (
                __box_pattern_overlap_right_obj.transform.localScale.x
                - _oese_width
            ) * 0.5f;
        Vector3 _right_side
            = __pattern_stuff_oese_right1_obj.transform.position;
        _right_side.x
            = _high_x_right_side;
        __pattern_stuff_oese_right1_obj.transform.position
            = _right_side;
        float _high_x_right_side1
            = __pattern_stuff_oese_right1_obj.transform.position.x
            + _oese_distance_side;
        Vector3 _right_side1
            = __pattern_stuff_oese_right1_obj.transform.position;
        _right_side1.x
            = _high_x_right_side1;
        __pattern_stuff_oese_right1_obj.transform.position
            = _right_side1;

        __pattern_stuff_oese_right2_obj.transform.localScale
            = new Vector3 (
                _oese_width,
                _oese_width,
                _oese_width
            );
        __pattern_stuff_oese_right2_obj.transform.position
            = __box_pattern_overlap_right_obj.transform.position;
        // right2 rises by (box_height + _oese_width) / 2, the same as left2.
        float _high_y_right_top1
            = __pattern_stuff_oese_right2_obj.transform.position.y
            + (box_height + _oese_width) * 0.5f;
        Vector3 _right2_top
            = __pattern_stuff_oese_right2_obj.transform.position;
        _right2_top.y
            = _high_y_right_top1;
        __pattern_stuff_oese_right2_obj.transform.position
            = _right2_top;
        float _high_x_right_side2
            = __pattern_stuff_oese_right2_obj.transform.position.x
            - (
                __box_pattern_overlap_right_obj.transform.localScale.x
                - _oese_width
            ) * 0.5f;
        Vector3 _right2_side
            = __pattern_stuff_oese_right2_obj.transform.position;
        _right2_side.x
            = _high_x_right_side2;
        __pattern_stuff_oese_right2_obj.transform.position
            = _right2_side;
        float _high_x_right_side3
            = __pattern_stuff_oese_right2_obj.transform.position.x
            + _oese_distance_side;
        Vector3 _right2_side1
            = __pattern_stuff_oese_right2_obj.transform.position;
        _right2_side1.x
            = _high_x_right_side3;
        __pattern_stuff_oese_right2_obj.transform.position
            = _right2_side1;

        __pattern_stuff_oese_right3_obj.transform.localScale
            = new Vector3 (
                _oese_width,
                _oese_width,
                _oese_width
            );
        __pattern_stuff_oese_right3_obj.transform.position
            = __box_pattern_overlap_right_obj.transform.position;
        // right3 rises by half of _oese_width plus _oese_distance_bottom, as left3 does.
        float _high_y_right_top3
            = __pattern_stuff_oese_right3_obj.transform.position.y
            + _oese_width * 0.5f;
        Vector3 _right_side3
            = __pattern_stuff_oese_right3_obj.transform.position;
        _right_side3.y
            = _high_y_right_top3;
        __pattern_stuff_oese_right3_obj.transform.position
            = _right_side3;
        float _high_y_right_bottom3
            = __pattern_stuff_oese_right3_obj.transform.position.y
            + _oese_distance_bottom;
        Vector3 _bottom
            = __pattern_stuff_oese_right3_obj.transform.position;
        _bottom.y
            = _high_y_right_bottom3;
        __pattern_stuff_oese_right3_obj.transform.position
            = _bottom;
        float _high_x_right_side4
            = __pattern_stuff_oese_right3_obj.transform.position.x
            - (
                __box_pattern_overlap_right_obj.transform.localScale.x
                - _oese_width
            ) * 0.5f;
        Vector3 _right_side4
            = __pattern_stuff_oese_right3_obj.transform.position;
        _right_side4.x
            = _high_x_right_side4;
        __pattern_stuff_oese_right3_obj.transform.position
            = _right_side4;
        float _high_x_right_side5
            = __pattern_stuff_oese_right3_obj.transform.position.x
            + _oese_distance_side;
        Vector3 _right_side5
            = __pattern_stuff_oese_right3_obj.transform.position;
        _right_side5.x
            = _high_x_right_side5;
        __pattern_stuff_oese_right3_obj.transform.position
            = _right_side5;

        // left klet band
        __pattern_stuff_band_left_obj.transform.localScale
            = new Vector3 (
                _klett_band_width,
                box_height,
                __pattern_stuff_band_left_obj.transform.localScale.z
            );
        // The left band is _klett_band_width wide and box_height tall, keeps its z scale, starts
        // at the left flap's world position and is raised by half of box_height.
        __pattern_stuff_band_left_obj.transform.position
            = __box_pattern_overlap_left_obj.transform.position;
        float _high_left_band_y
            = __pattern_stuff_band_left_obj.transform.position.y
            + box_height * 0.5f;
        Vector3 _left_band_y
            = __pattern_stuff_band_left_obj.transform.position;
        _left_band_y.y
            = _high_left_band_y;
        __pattern_stuff_band_left_obj.transform.position
            = _left_band_y;
        // x moves by minus half the gap between the flap's x scale and the band width, then plus
        // _klett_band_distance. A 0.02 flap, 0.01 band and 0.003 distance give -0.005 + 0.003 =
        // -0.002, the opposite direction to the left oese pieces.
        float _high_left_band_x
            = __pattern_stuff_band_left_obj.transform.position.x
            - (
                __box_pattern_overlap_left_obj.transform.localScale.x
                - _klett_band_width
            ) * 0.5f;
        Vector3 _left_band_x
            = __pattern_stuff_band_left_obj.transform.position;
        _left_band_x.x
            = _high_left_band_x;
        __pattern_stuff_band_left_obj.transform.position
            = _left_band_x;
        float _high_left_band_x1
            = __pattern_stuff_band_left_obj.transform.position.x
            + _klett_band_distance;
        Vector3 _left_band_x1
            = __pattern_stuff_band_left_obj.transform.position;
        _left_band_x1.x
            = _high_left_band_x1;
        __pattern_stuff_band_left_obj.transform.position
            = _left_band_x1;

        // right klet band
        __pattern_stuff_band_right_obj.transform.localScale
            = new Vector3 (
                _klett_band_width,
                box_height,
                __pattern_stuff_band_right_obj.transform.localScale.z
            );
        // The right band mirrors the left one: it moves by plus half the gap, then minus
        // _klett_band_distance.
        __pattern_stuff_band_right_obj.transform.position
            = __box_pattern_overlap_right_obj.transform.position;
        float _high_right_band_y
            = __pattern_stuff_band_right_obj.transform.position.y
            + box_height * 0.5f;
        Vector3 _right_band_y
            = __pattern_stuff_band_right_obj.transform.position;
        _right_band_y.y
            = _high_right_band_y;
        __pattern_stuff_band_right_obj.transform.position
            = _right_band_y;
        float _high_right_band_x
            = __pattern_stuff_band_right_obj.transform.position.x
            + (
                __box_pattern_overlap_right_obj.transform.localScale.x
                - _klett_band_width
            ) * 0.5f;
        Vector3 _right_band_x
            = __pattern_stuff_band_right_obj.transform.position;
        _right_band_x.x
            = _high_right_band_x;
        __pattern_stuff_band_right_obj.transform.position
            = _right_band_x;
        float _high_right_band_x1
            = __pattern_stuff_band_right_obj.transform.position.x
            - _klett_band_distance;
        Vector3 _right_band_x1
            = __pattern_stuff_band_right_obj.transform.position;
        _right_band_x1.x
            = _high_right_band_x1;
        __pattern_stuff_band_right_obj.transform.position
            = _right_band_x1;

        // adding top overlapping
        __box_pattern_overlap_left_top_obj.transform.localScale
            = new Vector3 (
                box_depth,
                box_overlapping_top,
                __box_pattern_overlap_left_top_obj.transform.localScale.z
            );
        // As on the right, front_left_height cancels. The left flap's local y is the left panel's
        // local y minus that height, so this y equals the left panel's local y plus box_height.
        float _top_over_y
            = __box_pattern_overlap_left_obj.transform.localPosition.y
            + box_height
            + _front_left_height;
        Vector3 _over_y_temp
            = __box_pattern_overlap_left_top_obj.transform.localPosition;
        _over_y_temp.y
            = _top_over_y;
        __box_pattern_overlap_left_top_obj.transform.localPosition
            = _over_y_temp;
        // Positive half width plus half depth gives +0.25 for width 0.3 and depth 0.2, mirroring
        // the right top flap's -0.25.
        float _top_over_x
            = box_width * 0.5f
            + box_depth * 0.5f;
        Vector3 _over_x_temp
            = __box_pattern_overlap_left_top_obj.transform.localPosition;
        _over_x_temp.x
            = _top_over_x;
        __box_pattern_overlap_left_top_obj.transform.localPosition
            = _over_x_temp;
        // The left top label is placed last, from the left top flap's final world x and y, at
        // local z -2.
        float _top_posx1
            = __box_pattern_overlap_left_top_obj.transform.position.x;
        Vector3 _pos_over_x
            = __pattern_text_overlapping_left_top_obj.transform.position;
        _pos_over_x.x
            = _top_posx1;
        __pattern_text_overlapping_left_top_obj.transform.position
            = _pos_over_x;
        Vector3 _top_z1_posx
            = __pattern_text_overlapping_left_top_obj.transform.localPosition;
        _top_z1_posx.z
            = -2;
        __pattern_text_overlapping_left_top_obj.transform.localPosition
            = _top_z1_posx;
        float _top_high_y1
            = __box_pattern_overlap_left_top_obj.transform.position.y
            + box_overlapping_top * 0.5f;
        Vector3 _top_over_high_y
            = __pattern_text_overlapping_left_top_obj.transform.position;
        _top_over_high_y.y
            = _top_high_y1;
        __pattern_text_overlapping_left_top_obj.transform.position
            = _top_over_high_y;
    }
}
