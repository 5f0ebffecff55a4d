/*
 * Writes a flat cut pattern for a box cover as SVG text to a caller-supplied stream. Most sizes
 * are parsed from string fields, passed through mm2cm and placed by hand-computed coordinates. A
 * middle column stacks the front panel, front roof strip, top strip, back roof strip and back
 * panel. Side panels, narrow margin flaps with a Klettband strip and eyelets, and trapezoid gable
 * flaps surround the back panel. When any per-corner special height is positive, slanted
 * extensions are added above the front panel and below the lower row. A magenta outline group
 * built from 28 shared points traces the cutting path over the coloured panels.
 */
using UnityEngine;

partial class box_script
{
	/// <summary>
	/// Returns nothing and only appends text. The caller owns the stream, and this method neither
	/// flushes nor closes it. Every coordinate is measured from height_combined_inner and a fixed
	/// 10-unit left offset, and the same sums are repeated in many expressions. Moving one panel
	/// therefore means changing every expression that repeats its sum.
	/// </summary>
	public virtual void save_pattern_as_vector_graphic_box(System.IO.StreamWriter stream)
	{
		// Each dimension is parsed by str2float and then scaled by mm2cm. Every later length is in
		// that scaled unit, and the labels convert back with cm2mm.
		var box_width = mm2cm(str2float(__box_size_width));
		var box_height = mm2cm(str2float(__box_size_height));
		var box_depth = mm2cm(str2float(__box_size_depth));
		var roof_height = mm2cm(str2float(_roof_height));
		var roof_length_front = mm2cm(str2float(_roof_length_front));
		var roof_length_back = mm2cm(str2float(_roof_length_back));
		var roof_length_top = mm2cm(str2float(_roof_length_top));
		var roof_len_sum = roof_length_front + roof_length_back + roof_length_top; // <--- wird für vertikale Teilung vor dem zeichnen berechnet!!!
		var cutting_margin = mm2cm(str2float(__box_overlapping_sides));
		// Horizontal run of the sloped front roof strip, found by Pythagoras with the strip length
		// as hypotenuse and roof_height as the rise: length 5 and height 3 give 4. The roof length
		// must be at least roof_height. Otherwise Mathf.Sqrt receives a negative value and returns
		// NaN, which flows into every coordinate that uses it.
		var run_front = Mathf.Sqrt(roof_length_front * roof_length_front - roof_height * roof_height);
		// Depth left over after the front slope: depth 10 and run_front 4 give 6. So box_depth
		// minus this value gives run_front back, which is how the gable polygons below place the
		// front slope.
		var box_depth_back_offset = box_depth - run_front;
		// The same Pythagoras step for the back roof strip; it sets where the back slope starts on
		// the gable flaps.
		var run_back = Mathf.Sqrt(roof_length_back * roof_length_back - roof_height * roof_height);

		// Per-corner heights, named by back/front and left/right. Through their maximum below,
		// they switch the extra special-height drawing on or off.
		var box_pattern_special_height_back_left = mm2cm(str2float(_box_pattern_special_height_back_left));
		var box_pattern_special_height_back_right = mm2cm(str2float(_box_pattern_special_height_back_right));
		var box_pattern_special_height_front_left = mm2cm(str2float(_box_pattern_special_height_front_left));
		var box_pattern_special_height_front_right = mm2cm(str2float(_box_pattern_special_height_front_right));


		
		// Largest of the four corner heights, taken from the parsed values before any clearance is
		// subtracted. It switches the special-height branches on when above zero and reserves
		// canvas height below the lower row.
		var max_box_pattern_special_height = Mathf.Max(
				Mathf.Max(box_pattern_special_height_back_left, box_pattern_special_height_back_right),
				Mathf.Max(box_pattern_special_height_front_left, box_pattern_special_height_front_right));
		
		// Diese Werte sind wichtig für die Berechnung der relativen Offsets, sobald etwaige "Sonder-Sockel" aktiv sind (siehe weiter unten)
		float abs_box_pattern_special_height_back_left = 0, abs_box_pattern_special_height_back_right = 0, abs_box_pattern_special_height_front_left = 0, abs_box_pattern_special_height_front_right = 0;
		// With any positive corner height, the absolute values are kept for the printed labels,
		// and the four working variables become offsets relative to schnittmusterabstand_boden.
		// Otherwise the working variables keep their parsed values and the abs_ copies stay zero;
		// the abs_ values are only read inside the same condition.
		if (max_box_pattern_special_height > 0) {
			// noch die absoluten Werte für z.b. Klettbandlänge sichern
			abs_box_pattern_special_height_back_left = box_pattern_special_height_back_left;
			abs_box_pattern_special_height_back_right = box_pattern_special_height_back_right;
			abs_box_pattern_special_height_front_left = box_pattern_special_height_front_left;
			abs_box_pattern_special_height_front_right = box_pattern_special_height_front_right;
			
			// die variablen die hier weiterhin verendet werden (Vektor-Zeichenteil) sollen den relativen Versatz enthalten (deshalb Zuweisung hier)
			box_pattern_special_height_back_left = mm2cm(str2float(_box_pattern_special_height_back_left)) - schnittmusterabstand_boden;
			box_pattern_special_height_back_right = mm2cm(str2float(_box_pattern_special_height_back_right)) - schnittmusterabstand_boden;
			box_pattern_special_height_front_left = mm2cm(str2float(_box_pattern_special_height_front_left)) - schnittmusterabstand_boden;
			box_pattern_special_height_front_right = mm2cm(str2float(_box_pattern_special_height_front_right)) - schnittmusterabstand_boden;
		}
		
		// The lower row needs box_width plus two depths plus a 20-unit allowance, and the
		// 2*box_width term only wins when box_width exceeds 2*depth+20. Width 40, depth 20 and
		// margin 3 give max(80, 100) + 6 = 106, while the rightmost drawn edge sits at 10 + 3 + 20
		// + 40 + 20 + 3 = 96.
		var width_combined = Mathf.Max(2 * box_width, box_width + 2 * box_depth + 20) + cutting_margin*2; // cutting_margin wird zusätzlich gezeichnet
		// Reserves three box heights plus three times the largest corner height; box height 30 and
		// largest corner 5 give a canvas 105 high.
		var height_combined = 3 * box_height + max_box_pattern_special_height * 3;
		// Drops one corner allowance, giving 105 - 5 = 100 in the same example. The lower panel
		// row ends 10 above this value (at y 90, with the back panel spanning 60 to 90). The
		// relative corner offsets are added below that edge into the reserved space.
		var height_combined_inner = height_combined - max_box_pattern_special_height; // innere Höhe aller RECT-teile usw.

		// Opens the root element. Width and height carry mm units, and the viewBox uses the same
		// numbers, so one user unit in every coordinate below maps to one millimetre of the
		// declared size. The closing tag is written at the very end.
		stream.WriteLine ("<svg width=\"" + width_combined + "mm\" height=\"" + height_combined + "mm\" viewBox=\"0 0 " + width_combined + " " + height_combined + "\" version=\"1.1\" xmlns=\"http://www.w3.org/2000/svg\">");


		// Outline width in user units for panels and flaps; the red note frame uses warning_border
		// instead.
		var bigstroke = 0.1f;

		// SVG named colours, used as fills to tell the panels apart; the cutting outline gets its
		// own magenta stroke further down.
		var col_blue2 = "steelblue";
		var col_blue3 = "lightblue";
		var col_green = "mediumseagreen";
		var col_red = "indianred";
		var col_green5 = "palegreen";
		var col_red3 = "tomato";
		var col_green2 = "darkseagreen";
		var col_red4 = "lightcoral";
		var col_gray = "darkgrey";
		var col_green3 = "darkgreen";
		var col_red5 = "firebrick";
		var col_green4 = "green";
		var col_brown = "brown";
		var col_yellow = "darkkhaki";
		var col_yellow2 = "tan";
		var col_transparent = "none";

			
		// Font sizes inserted into inline style attributes. Panel labels use the medium size, and
		// the clearance note uses the small one.
		var mittelschrift = "3px";
		var kleinschrift = "2px";
		var warning_border = 1.5f;
		
		// klettband pattern (special case
		var klettband_width = mm2cm(str2float(__pattern_klettband_size));
		var klettband_off = mm2cm(str2float(__pattern_klettband_distance));
		// eyelet pattern
		var eyelet_radius = mm2cm(str2float(__pattern_oese_size)) * 0.5f;
		// Eyelet offsets from a margin flap's outer side edge and from its top and bottom edges.
		// The centre placement below adds half a radius to each offset.
		var eyelet_offset_x = mm2cm(str2float(__pattern_oese_distance_side));
		var eyelet_offset_y_top = mm2cm(str2float(__pattern_oese_distance_top));
		var eyelet_offset_y_bottom = mm2cm(str2float(__pattern_oese_distance_bottom));
		var col_black = "black";
		var col_black2 = "black";
		// Vorderseite Rechteck
		stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+10) + "\" y=\"" + (height_combined_inner-box_height-roof_len_sum-box_height-10) + "\" width=\"" + box_width + "\" height=\"" + box_height + "\" stroke=\"black\" fill=\"" + col_blue2 + "\" stroke-width=\"" + bigstroke + "\" />");
		// Vorderseite Text
		stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10+box_width*0.5f) + "\" y=\"" + (height_combined_inner-box_height*0.5f-roof_len_sum-box_height-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(180, " + (cutting_margin+box_depth+10+box_width*0.5f) + ", " + (height_combined_inner-box_height*0.5f-roof_len_sum-box_height-10) + ")\">Vorderseite: " + cm2mm(box_width) + "x" + cm2mm(box_height) + "</text>");

		// Vorne Rechteck Dach
		stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+10) + "\" y=\"" + (height_combined_inner-box_height-roof_len_sum-10) + "\" width=\"" + box_width + "\" height=\"" + roof_length_front + "\" stroke=\"black\" fill=\"" + col_gray + "\" stroke-width=\"" + bigstroke + "\" />");
		// Vorne Rechteck Dach Text
		stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10+box_width*0.5f) + "\" y=\"" + (height_combined_inner-box_height-(roof_len_sum+roof_length_front)*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(180, " + (cutting_margin+box_depth+10+box_width*0.5f) + ", " + (height_combined_inner-box_height-(roof_len_sum+roof_length_front)*0.5f-10) + ")\">Dach vorne: " + cm2mm(box_width) + "x" + cm2mm(roof_length_front) + "</text>");


		// Oben Rechteck Steg
		stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+10) + "\" y=\"" + (height_combined_inner-box_height-roof_length_back-roof_length_top-10) + "\" width=\"" + box_width + "\" height=\"" + roof_length_top + "\" stroke=\"black\" fill=\"" + col_gray + "\" stroke-width=\"" + bigstroke + "\" />");

		// Oben Rechteck Steg Text
		stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10+box_width*0.5f) + "\" y=\"" + (height_combined_inner-box_height-roof_length_back-roof_length_top*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(180, " + (cutting_margin+box_depth+10+box_width*0.5f) + ", " + (height_combined_inner-box_height-roof_length_back-roof_length_top*0.5f-10) + ")\">Steg oben: " + cm2mm(box_width) + "x" + cm2mm(roof_length_top) + "</text>");

		// Back roof strip, directly above the back panel. The top strip, front roof strip and
		// front panel above it each start where the one below ends. That is why their y values
		// subtract roof_len_sum or partial sums of the same three roof lengths.
		stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+10) + "\" y=\"" + (height_combined_inner-box_height-roof_length_back-10) + "\" width=\"" + box_width + "\" height=\"" + roof_length_back + "\" stroke=\"black\" fill=\"" + col_blue3 + "\" stroke-width=\"" + bigstroke + "\" />");

		// Hinten Rechteck Dach Text
		stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10+box_width*0.5f) + "\" y=\"" + (height_combined_inner-box_height-roof_length_back*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\">Dach hinten: " + cm2mm(box_width) + "x" + cm2mm(roof_length_back) + "</text>");
		
		// Hinten Rechteck
		stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+10) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + box_width + "\" height=\"" + box_height + "\" stroke=\"black\" fill=\"" + col_blue3 + "\" stroke-width=\"" + bigstroke + "\" />");
		// The back panel and back roof labels stay unrotated, while the front panel and front roof
		// labels above are turned 180 degrees about their own anchor points.
		stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10+box_width*0.5f) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\">Rückseite: " + cm2mm(box_width) + "x" + cm2mm(box_height) + "</text>");
		
		// Hinten links Rechteck
		stream.WriteLine ("<rect x=\"" + (cutting_margin+10) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + box_depth + "\" height=\"" + box_height + "\" stroke=\"black\" fill=\"" + col_red + "\" stroke-width=\"" + bigstroke + "\" />");
		// Panel left of the back panel, box_depth wide and labelled Seite rechts; its label is
		// turned 90 degrees about its centre.
		stream.WriteLine ("<text x=\"" + (cutting_margin+10+box_depth*0.5f) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(90, " + (cutting_margin+10+box_depth*0.5f) + ", " + (height_combined_inner-box_height*0.5f-10) + ")\">Seite rechts: " + cm2mm(box_depth) + "x" + cm2mm(box_height) + "</text>");
		
		// Links Rechteck
		stream.WriteLine ("<rect x=\"" + (cutting_margin+10+box_depth+box_width) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + box_depth + "\" height=\"" + box_height + "\" stroke=\"black\" fill=\"" + col_green + "\" stroke-width=\"" + bigstroke + "\" />");
		// Matching panel right of the back panel, starting box_depth + box_width past the left
		// side panel, with its label turned -90 degrees.
		stream.WriteLine ("<text x=\"" + (cutting_margin+10+box_depth*0.5f+box_depth+box_width) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(-90, " + (cutting_margin+10+box_depth*0.5f+box_depth+box_width) + ", " + (height_combined_inner-box_height*0.5f-10) + ")\">Seite links: " + cm2mm(box_depth) + "x" + cm2mm(box_height) + "</text>");
		
		// vorderes Rechteck
		stream.WriteLine ("<rect x=\"" + (10) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + (cutting_margin) + "\" height=\"" + (box_height+box_pattern_special_height_front_right) + "\" stroke=\"black\" fill=\"" + col_red3 + "\" stroke-width=\"" + bigstroke + "\" />");
		// vorderes Rechteck 2 Klettband
		if (max_box_pattern_special_height > 0) {
			// With corner heights active, the strip is cut short by klettband_abschnitt from the
			// flap height (box_height plus the front-right offset): 300 plus 60 with a cut-back of
			// 20 gives 340. Its x places the strip's right edge klettband_off inside the flap's
			// joint with the side panel.
			stream.WriteLine ("<rect x=\"" + (10+cutting_margin-(klettband_off+klettband_width)) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + klettband_width + "\" height=\"" + (box_height+box_pattern_special_height_front_right-klettband_abschnitt) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		} else {
			// Without active corner heights, the strip runs the full flap height of box_height
			// plus whatever the front-right value parsed to.
			stream.WriteLine ("<rect x=\"" + (10+cutting_margin-(klettband_off+klettband_width)) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + klettband_width + "\" height=\"" + (box_height+box_pattern_special_height_front_right) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		}

		// vorderes Rechteck 2 Eyelet unten
		var min_height = box_pattern_special_height_front_left;
		// Smaller of the two front corner values, so the middle and bottom eyelets on both margin
		// flaps follow the shorter flap: 60 on the right and 40 on the left give 40 for both.
		if (box_pattern_special_height_front_right < box_pattern_special_height_front_left) min_height = box_pattern_special_height_front_right;

		// Top eyelet. The flap's top edge is at height_combined_inner - box_height - 10, and the
		// centre sits eyelet_offset_y_top plus half a radius below it. The x is 10 plus the side
		// offset plus half a radius, measured from the flap's outer edge.
		stream.WriteLine ("<circle r=\"" + eyelet_radius + "\" cx=\"" + (10+eyelet_offset_x+eyelet_radius*0.5f) + "\" cy=\"" + (height_combined_inner-box_height+eyelet_offset_y_top+eyelet_radius*0.5f-10) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		// Middle eyelet at the midpoint of the flap top (H - box_height - 10) and the shorter
		// bottom edge (H + min_height - 10), which simplifies to H - (box_height - min_height)/2 -
		// 10. With H 100, box height 30 and min_height 6, the edges are 60 and 96, so the eyelet
		// lands at 78.
		stream.WriteLine ("<circle r=\"" + eyelet_radius + "\" cx=\"" + (10+eyelet_offset_x+eyelet_radius*0.5f) + "\" cy=\"" + (height_combined_inner-(box_height-min_height)*0.5f-10) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		// Bottom eyelet, placed eyelet_offset_y_bottom plus half a radius above the shorter bottom
		// edge H + min_height - 10.
		stream.WriteLine ("<circle r=\"" + eyelet_radius + "\" cx=\"" + (10+eyelet_offset_x+eyelet_radius*0.5f) + "\" cy=\"" + (height_combined_inner+min_height-eyelet_offset_y_bottom-eyelet_radius*0.5f-10) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");

		// vorderes Rechteck 2 Text
		if (max_box_pattern_special_height > 0) {
			// Label for the left margin flap, turned 90 degrees. It prints cutting_margin as the
			// width and the same shortened or full length that the matching strip branch uses.
			stream.WriteLine ("<text x=\"" + (10+cutting_margin*0.5f) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(90, " + (10+cutting_margin*0.5f) + ", " + (height_combined_inner-box_height*0.5f-10) + ")\">Klettband: " + cm2mm(cutting_margin) + "x" + cm2mm(box_height+box_pattern_special_height_front_right-klettband_abschnitt) + "</text>");
		} else {
			stream.WriteLine ("<text x=\"" + (10+cutting_margin*0.5f) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(90, " + (10+cutting_margin*0.5f) + ", " + (height_combined_inner-box_height*0.5f-10) + ")\">Klettband: " + cm2mm(cutting_margin) + "x" + cm2mm(box_height+box_pattern_special_height_front_right) + "</text>");
		}
		
		
		// Laschen - Dach
		stream.WriteLine ("<rect x=\"" + (cutting_margin+10) + "\" y=\"" + (height_combined_inner-box_height-roof_height-10) + "\" width=\"" + box_depth + "\" height=\"" + roof_height + "\" stroke=\"black\" fill=\"" + col_red4 + "\" stroke-width=\"" + bigstroke + "\" />");
		// Gable trapezoid over the left side panel. Its bottom corners lie on the panel's top
		// edge, and its top corners sit roof_height higher at x offsets run_front and box_depth -
		// run_back. The left slope thus follows the front roof and the right slope the back roof:
		// depth 10, run_front 4 and run_back 3 give a top edge from 4 to 7.
		stream.WriteLine ("<polygon points=\"" + (cutting_margin+10) + " " + (height_combined_inner-box_height-10) + ", " + (cutting_margin+10+(box_depth-box_depth_back_offset)) + " " + (height_combined_inner-box_height-roof_height-10) + ", " + (cutting_margin+10+(box_depth-run_back)) + " " + (height_combined_inner-box_height-roof_height-10) + ", " + (cutting_margin+10+box_depth) + " " + (height_combined_inner-box_height-10) + "\" fill=\"" + col_red5 + "\" stroke=\"black\" stroke-width=\"" + bigstroke + "\" />");
		// The label prints only the bounding size box_depth x roof_height, not the trapezoid
		// edges.
		stream.WriteLine ("<text x=\"" + (10+cutting_margin+box_depth*0.5f) + "\" y=\"" + (height_combined_inner-box_height-roof_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\">Seite: " + cm2mm(box_depth) + "x" + cm2mm(roof_height) + "</text>");
		
		
		// Optimalhohlteil
		stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+box_width+box_depth+10) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + cutting_margin + "\" height=\"" + (box_height+box_pattern_special_height_front_left) + "\" stroke=\"black\" fill=\"" + col_green5 + "\" stroke-width=\"" + bigstroke + "\" />");
		// optimal hohlteil Klettband
		if (max_box_pattern_special_height > 0) {
			// The right flap's strip sits klettband_off right of the flap's joint with the right
			// side panel, mirroring the left strip, and takes its length from the front-left
			// offset.
			stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+box_width+box_depth+10+klettband_off) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + klettband_width + "\" height=\"" + (box_height+box_pattern_special_height_front_left-klettband_abschnitt) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		} else {
			stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+box_width+box_depth+10+klettband_off) + "\" y=\"" + (height_combined_inner-box_height-10) + "\" width=\"" + klettband_width + "\" height=\"" + (box_height+box_pattern_special_height_front_left) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		}
		
		// optimal hohlteil Eyelet unten
		stream.WriteLine ("<circle r=\"" + eyelet_radius + "\" cx=\"" + (cutting_margin+box_depth+box_width+box_depth+10+(cutting_margin-(eyelet_offset_x+eyelet_radius*0.5f))) + "\" cy=\"" + (height_combined_inner-box_height+eyelet_offset_y_top+eyelet_radius*0.5f-10) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		// The right flap's eyelets mirror the left ones. Their x is the flap's outer edge (left
		// edge plus cutting_margin) minus the side offset and half a radius, and the three y
		// formulas and min_height are reused unchanged.
		stream.WriteLine ("<circle r=\"" + eyelet_radius + "\" cx=\"" + (cutting_margin+box_depth+box_width+box_depth+10+(cutting_margin-(eyelet_offset_x+eyelet_radius*0.5f))) + "\" cy=\"" + (height_combined_inner-(box_height-min_height)*0.5f-10) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		stream.WriteLine ("<circle r=\"" + eyelet_radius + "\" cx=\"" + (cutting_margin+box_depth+box_width+box_depth+10+(cutting_margin-(eyelet_offset_x+eyelet_radius*0.5f))) + "\" cy=\"" + (height_combined_inner+min_height-eyelet_offset_y_bottom-eyelet_radius*0.5f-10) + "\" stroke=\"black\" fill=\"" + col_black2 + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.7, 0.4;fill-opacity: 0.4;\" />");
		
		// optimal hohlteil Klettband Text
		if (max_box_pattern_special_height > 0) {
			// Label for the right margin flap, turned -90 degrees, using the front-left length
			// from the matching branch.
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+box_width+box_depth+cutting_margin*0.5f+10) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(-90, " + (cutting_margin+box_depth+box_width+box_depth+cutting_margin*0.5f+10) + ", " + (height_combined_inner-box_height*0.5f-10) + ")\">Klettband: " + cm2mm(cutting_margin) + "x" + cm2mm(box_height+box_pattern_special_height_front_left-klettband_abschnitt) + "</text>");
		} else {
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+box_width+box_depth+cutting_margin*0.5f+10) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(-90, " + (cutting_margin+box_depth+box_width+box_depth+cutting_margin*0.5f+10) + ", " + (height_combined_inner-box_height*0.5f-10) + ")\">Klettband: " + cm2mm(cutting_margin) + "x" + cm2mm(box_height+box_pattern_special_height_front_left) + "</text>");
		}
		
		// Laschen - Boden
		stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+box_width+10) + "\" y=\"" + (height_combined_inner-box_height-roof_height-10) + "\" width=\"" + box_depth + "\" height=\"" + roof_height + "\" stroke=\"black\" fill=\"" + col_green2 + "\" stroke-width=\"" + bigstroke + "\" />");
		// Mirrored gable trapezoid over the right side panel. Here the left slope has run
		// run_back, and the right slope starts at box_depth_back_offset, leaving run_front for it;
		// with the earlier numbers the top edge spans 3 to 6.
		stream.WriteLine ("<polygon points=\"" + (cutting_margin+box_depth+box_width+10) + " " + (height_combined_inner-box_height-10) + ", " + (cutting_margin+box_depth+box_width+10+run_back) + " " + (height_combined_inner-box_height-roof_height-10) + ", " + (cutting_margin+box_depth+box_width+10+box_depth_back_offset) + " " + (height_combined_inner-box_height-roof_height-10) + ", " + (cutting_margin+box_depth+box_width+10+box_depth) + " " + (height_combined_inner-box_height-10) + "\" fill=\"" + col_green3 + "\" stroke=\"black\" stroke-width=\"" + bigstroke + "\" />");
		stream.WriteLine ("<text x=\"" + (10+cutting_margin+box_width+box_depth+box_depth*0.5f) + "\" y=\"" + (height_combined_inner-box_height-roof_height*0.5f-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\">Seite: " + cm2mm(box_depth) + "x" + cm2mm(roof_height) + "</text>");

		
		// Laschen - Dach Gestrichelt
		var dash_number = 1;
		// dash_number is the height of the band above each trapezoid. dash_scale is run_front per
		// unit of roof_height, the sideways shift that keeps an offset line parallel to the front
		// slope: a run of 4 over a height of 3 gives 4/3. A roof_height of zero divides by zero
		// here.
		var dash_scale = (box_depth-box_depth_back_offset)/roof_height;
		// Dashed line parallel to the left trapezoid's front slope, one unit higher. It starts
		// dash_number above the bottom-left corner and ends dash_scale left of the top corner, so
		// both ends shift along the slope's direction. A two-point polygon renders as one closed
		// segment.
		stream.WriteLine ("<polygon points=\"" + (cutting_margin+10) + " " + (height_combined_inner-box_height-10-dash_number) + ", " + (cutting_margin+10+(box_depth-box_depth_back_offset)-dash_number*dash_scale) + " " + (height_combined_inner-box_height-roof_height-10) + "\" stroke=\"black\" fill=\"" + col_black + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.5, 0.5;fill-opacity: 0.4;\" />");
		// Band of height dash_number resting on the trapezoid's top edge. Its width, (box_depth -
		// run_back) - run_front, is that edge's length: 3 in the example. The cut outline steps up
		// around this same band.
		stream.WriteLine ("<rect x=\"" + (cutting_margin+10+(box_depth-box_depth_back_offset)) + "\" y=\"" + (height_combined_inner-box_height-roof_height-10-dash_number) + "\" width=\"" + ((cutting_margin+10+(box_depth-run_back))-(cutting_margin+10+(box_depth-box_depth_back_offset))) + "\" height=\"" + dash_number + "\" stroke=\"black\" fill=\"" + col_red4 + "\" stroke-width=\"" + bigstroke + "\" />");
		// The same parallel dashed line for the right trapezoid's front slope. It starts
		// dash_scale right of the top corner at box_depth_back_offset and ends one unit above the
		// bottom-right corner.
		stream.WriteLine ("<polygon points=\"" + (cutting_margin+box_depth+box_width+10+box_depth_back_offset+dash_number*dash_scale) + " " + (height_combined_inner-box_height-roof_height-10) + ", " + (cutting_margin+box_depth+box_width+10+box_depth) + " " + (height_combined_inner-box_height-10-dash_number) + "\" stroke=\"black\" fill=\"" + col_black + "\" stroke-width=\"" + bigstroke + "\" style=\"stroke-dasharray: 0.5, 0.5;fill-opacity: 0.4;\" />");
		// Band on the right trapezoid's top edge, starting at run_back. Its width expression uses
		// the left-side terms but equals the same top-edge length.
		stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+box_width+10+run_back) + "\" y=\"" + (height_combined_inner-box_height-roof_height-10-dash_number) + "\" width=\"" + ((cutting_margin+10+(box_depth-run_back))-(cutting_margin+10+(box_depth-box_depth_back_offset))) + "\" height=\"" + dash_number + "\" stroke=\"black\" fill=\"" + col_green2 + "\" stroke-width=\"" + bigstroke + "\" />");

		// Special-height drawing runs only when some corner height is positive. Every offset
		// inside this block is the relative value after the clearance was subtracted.
		if (max_box_pattern_special_height > 0) {
			// Quadrilateral above the front panel. Its left side rises by the front-right offset
			// and its right side by the front-left offset, giving the slanted edge that the
			// outline follows from pt26 back to pt01.
			stream.WriteLine ("<polygon points=\"" + (cutting_margin+box_depth+10) + " " + (height_combined_inner-box_height-roof_len_sum-box_height-10) + ", " + (cutting_margin+box_depth+10) + " " + (height_combined_inner-box_height-roof_len_sum-box_height-box_pattern_special_height_front_right-10) + ", " + (cutting_margin+box_depth+box_width+10) + " " + (height_combined_inner-box_height-roof_len_sum-box_height-box_pattern_special_height_front_left-10) + ", " + (cutting_margin+box_depth+box_width+10) + " " + (height_combined_inner-box_height-roof_len_sum-box_height-10) + "\" fill=\"" + col_yellow + "\" stroke=\"black\" stroke-width=\"" + bigstroke + "\" />");
			// Corner labels at both top corners print the absolute heights, turned 180 degrees
			// like the other front labels.
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10) + "\" y=\"" + (height_combined_inner-box_height-roof_len_sum-box_height-box_pattern_special_height_front_right-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(180, " + (cutting_margin+box_depth+10) + ", " + (height_combined_inner-box_height-roof_len_sum-box_height-box_pattern_special_height_front_right-10) + ")\">S vr: " + cm2mm(abs_box_pattern_special_height_front_right) + "</text>");
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+box_width+10) + "\" y=\"" + (height_combined_inner-box_height-roof_len_sum-box_height-box_pattern_special_height_front_left-10) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\" transform=\"rotate(180, " + (cutting_margin+box_depth+box_width+10) + ", " + (height_combined_inner-box_height-roof_len_sum-box_height-box_pattern_special_height_front_left-10) + ")\">S vl: " + cm2mm(abs_box_pattern_special_height_front_left) + "</text>");
			
			
			// Three strips below the left side, back and right side panels. From left to right,
			// each bottom edge runs from one corner's offset to the next (front right, back right,
			// back left, front left), so the lower edge of the pattern steps with the four corner
			// heights.
			stream.WriteLine ("<polygon points=\"" + (cutting_margin+10) + " " + (height_combined_inner-10) + ", " + (cutting_margin+10) + " " + (height_combined_inner+box_pattern_special_height_front_right-10) + ", " + (cutting_margin+box_depth+10) + " " + (height_combined_inner+box_pattern_special_height_back_right-10) + ", " + (cutting_margin+box_depth+10) + " " + (height_combined_inner-10) + "\" fill=\"" + col_brown + "\" stroke=\"black\" stroke-width=\"" + bigstroke + "\" />");
			stream.WriteLine ("<polygon points=\"" + (cutting_margin+box_depth+10) + " " + (height_combined_inner-10) + ", " + (cutting_margin+box_depth+10) + " " + (height_combined_inner+box_pattern_special_height_back_right-10) + ", " + (cutting_margin+box_depth+box_width+10) + " " + (height_combined_inner+box_pattern_special_height_back_left-10) + ", " + (cutting_margin+box_depth+box_width+10) + " " + (height_combined_inner-10) + "\" fill=\"" + col_yellow2 + "\" stroke=\"black\" stroke-width=\"" + bigstroke + "\" />");
			stream.WriteLine ("<polygon points=\"" + (cutting_margin+box_depth+box_width+10) + " " + (height_combined_inner-10) + ", " + (cutting_margin+box_depth+box_width+10) + " " + (height_combined_inner+box_pattern_special_height_back_left-10) + ", " + (cutting_margin+box_depth+box_width+box_depth+10) + " " + (height_combined_inner+box_pattern_special_height_front_left-10) + ", " + (cutting_margin+box_depth+box_width+box_depth+10) + " " + (height_combined_inner-10) + "\" fill=\"" + col_green4 + "\" stroke=\"black\" stroke-width=\"" + bigstroke + "\" />");
			
			// Labels at the strip boundaries print the absolute corner heights rather than the
			// drawn offsets.
			stream.WriteLine ("<text x=\"" + (cutting_margin+10) + "\" y=\"" + (height_combined_inner-10+box_pattern_special_height_front_right) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\">S vr: " + cm2mm(abs_box_pattern_special_height_front_right) + "</text>");
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10) + "\" y=\"" + (height_combined_inner-10+box_pattern_special_height_back_right) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\">S hr: " + cm2mm(abs_box_pattern_special_height_back_right) + "</text>");
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+box_width+10) + "\" y=\"" + (height_combined_inner-10+box_pattern_special_height_back_left) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\">S hl: " + cm2mm(abs_box_pattern_special_height_back_left) + "</text>");
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+box_width+box_depth+10) + "\" y=\"" + (height_combined_inner-10+box_pattern_special_height_front_left) + "\" text-anchor=\"middle\" style=\"font-size:" + mittelschrift + ";\">S vl: " + cm2mm(abs_box_pattern_special_height_front_left) + "</text>");

			// TEXT REGION //
			stream.WriteLine ("<rect x=\"" + (cutting_margin+box_depth+10+box_width*0.5f - 30) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10+4.5f) + "\" width=\"" + 60 + "\" height=\"" + 20 + "\" stroke=\"red\" fill=\"" + col_transparent + "\" stroke-width=\"" + warning_border + "\" />");
			// Clearance note inside the red frame over the back panel; it prints
			// schnittmusterabstand_boden multiplied by 10 as the millimetre value.
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10+box_width*0.5f) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10+10) + "\" text-anchor=\"middle\" style=\"font-size:" + kleinschrift + ";\">Bei der Sockelhöhe wurden " + (schnittmusterabstand_boden*10) + "mm Bodenfreiheit berücksichtigt</text>");
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10+box_width*0.5f) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10+15) + "\" text-anchor=\"middle\" style=\"font-size:" + kleinschrift + ";\">Beispiel Sockel Vorne Links (S vl):</text>");
			// Worked example from the front-left corner: absolute height minus clearance equals
			// the drawn height, for instance 80 mm - 20 mm = 60 mm.
			stream.WriteLine ("<text x=\"" + (cutting_margin+box_depth+10+box_width*0.5f) + "\" y=\"" + (height_combined_inner-box_height*0.5f-10+20) + "\" text-anchor=\"middle\" style=\"font-size:" + kleinschrift + ";\">" + cm2mm(abs_box_pattern_special_height_front_left) + "mm - " + (schnittmusterabstand_boden*10) + "mm = " + cm2mm(abs_box_pattern_special_height_front_left-schnittmusterabstand_boden) + "mm Höhe im Schnittmuster</text>");
		}


		// The magenta stroke and the group id set the cutting path apart from the filled panels
		// drawn above.
		var col_magenta = "magenta";
		///// Schnittkontur /////
		stream.WriteLine ("<g id=\"CutContour\">");
		{
			// Outline points, stored as ready-formatted "x y" strings. pt01 to pt04 run down the
			// middle column's left edge: above the front panel by the front-right offset, the
			// front panel's top, its bottom, then the top of the top strip.
			var pt01 = (cutting_margin+box_depth+10) + " " + (height_combined_inner-box_height-roof_len_sum-box_height-box_pattern_special_height_front_right-10);
			var pt02 = (cutting_margin+box_depth+10) + " " + (height_combined_inner-box_height-roof_len_sum-box_height-10);
			var pt03 = (cutting_margin+box_depth+10) + " " + (height_combined_inner-roof_len_sum-box_height-10);
			var pt04 = (cutting_margin+box_depth+10) + " " + (height_combined_inner-box_height-10-roof_length_back-roof_length_top);
			// pt05 to pt09 go round the left gable area. The path starts one band height above
			// roof_height on the column edge, runs left to the trapezoid's top corner at
			// run_front, drops down the band, continues left to the flap rectangle's corner, and
			// then runs down to the side panel's top.
			var pt05 = (cutting_margin+box_depth+10) + " " + (height_combined_inner-box_height-10-roof_height-dash_number);
			var pt06 = (cutting_margin+10+box_depth-box_depth_back_offset) + " " + (height_combined_inner-box_height-10-roof_height-dash_number);
			var pt07 = (cutting_margin+10+box_depth-box_depth_back_offset) + " " + (height_combined_inner-box_height-10-roof_height);
			var pt08 = (cutting_margin+10) + " " + (height_combined_inner-box_height-10-roof_height);
			var pt09 = (cutting_margin+10) + " " + (height_combined_inner-box_height-10);
			// pt10 and pt11 reach the left margin flap's outer edge and its bottom, which includes
			// the front-right offset.
			var pt10 = 10 + " " + (height_combined_inner-box_height-10);
			var pt11 = 10 + " " + (height_combined_inner-10+box_pattern_special_height_front_right);
			var pt12 = (cutting_margin+10) + " " + (height_combined_inner-10+box_pattern_special_height_front_right);
			// pt12 to pt16 follow the stepped bottom edge under the lower row, one point per
			// corner offset, ending at the right flap's outer edge.
			var pt13 = (cutting_margin+box_depth+10) + " " + (height_combined_inner-10+box_pattern_special_height_back_right);
			var pt14 = (cutting_margin+box_depth+10+box_width) + " " + (height_combined_inner-10+box_pattern_special_height_back_left);
			var pt15 = (cutting_margin+box_depth+10+box_width+box_depth) + " " + (height_combined_inner-10+box_pattern_special_height_front_left);
			var pt16 = (cutting_margin+box_depth+10+box_width+box_depth+cutting_margin) + " " + (height_combined_inner-10+box_pattern_special_height_front_left);
			// pt17 to pt23 mirror the left side going upward: the right margin flap, the right
			// gable area with its band, and the column's right edge up to the top strip.
			var pt17 = (cutting_margin+box_depth+10+box_width+box_depth+cutting_margin) + " " + (height_combined_inner-box_height-10);
			var pt18 = (cutting_margin+box_depth+10+box_width+box_depth) + " " + (height_combined_inner-box_height-10);
			var pt19 = (cutting_margin+box_depth+10+box_width+box_depth) + " " + (height_combined_inner-box_height-10-roof_height);
			var pt20 = (cutting_margin+box_depth+10+box_width+box_depth_back_offset) + " " + (height_combined_inner-box_height-10-roof_height);
			var pt21 = (cutting_margin+box_depth+10+box_width+box_depth_back_offset) + " " + (height_combined_inner-box_height-10-roof_height-dash_number);
			var pt22 = (cutting_margin+box_depth+10+box_width) + " " + (height_combined_inner-box_height-10-roof_height-dash_number);
			var pt23 = (cutting_margin+box_depth+10+box_width) + " " + (height_combined_inner-box_height-10-roof_length_back-roof_length_top);
			var pt24 = (cutting_margin+box_depth+10+box_width) + " " + (height_combined_inner-roof_len_sum-box_height-10);
			// pt24 to pt26 climb the column's right edge past the front panel to the front-left
			// offset above it. The polygon then closes from pt26 back to pt01 along the slanted
			// top.
			var pt25 = (cutting_margin+box_depth+10+box_width) + " " + (height_combined_inner-box_height-roof_len_sum-box_height-10);
			var pt26 = (cutting_margin+box_depth+10+box_width) + " " + (height_combined_inner-box_height-roof_len_sum-box_height-box_pattern_special_height_front_left-10);
			var pt27 = (cutting_margin+box_depth+10+box_width) + " " + (height_combined_inner-box_height-10);
			var pt28 = (cutting_margin+box_depth+10) + " " + (height_combined_inner-box_height-10);

			// the outermost contour
			stream.WriteLine("<polygon points=\"" + pt01 + "," + pt02 + "," + pt03 + "," + pt04 + "," + pt05 + "," + pt06 + "," + pt07 + "," + pt08 + "," + pt09 + "," + pt10 + "," + pt11 + "," + pt12 + "," + pt13 + "," + pt14 + "," + pt15 + "," + pt16 + "," + pt17 + "," + pt18 + "," + pt19 + "," + pt20 + "," + pt21 + "," + pt22 + "," + pt23 + "," + pt24 + "," + pt25 + "," + pt26 + "\" fill=\"" + col_transparent + "\" stroke=\"" + col_magenta + "\" stroke-width=\"" + bigstroke + "\" />");
			// pt28 and pt27 lie off the outer polygon. These two-point paths cut the column edges
			// between the band tops (pt05, pt22) and the back panel's top corners. Each gable area
			// is thus separated from the middle column and stays joined only along its side
			// panel's top edge.
			stream.WriteLine("<polygon points=\"" + pt05 + "," + pt28 + "\" fill=\"" + col_transparent + "\" stroke=\"" + col_magenta + "\" stroke-width=\"" + bigstroke + "\" />");
			// Right-hand counterpart, running from pt22 down to pt27.
			stream.WriteLine("<polygon points=\"" + pt22 + "," + pt27 + "\" fill=\"" + col_transparent + "\" stroke=\"" + col_magenta + "\" stroke-width=\"" + bigstroke + "\" />");
			// Ends the outline group; the surrounding braces only scope the point variables.
			stream.WriteLine ("</g>");
		}


	// Closes the root element opened at the start; nothing is written after it.
	stream.WriteLine ("</svg>");
	}
}
