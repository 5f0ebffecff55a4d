public partial class box_script : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Writes an SVG cutting pattern to the given StreamWriter for a box with a triangular-gabled
	/// roof whose ridge can sit off-centre, taking every size from the class's string fields. The
	/// pieces form one connected net. A horizontal wall strip holds, from left to right, a flap,
	/// the right side, the back, the left side and a flap. The roof back, roof front and front
	/// panel are stacked above the back panel, and optional base strips hang below the wall strip
	/// and above the front panel. Coordinates are computed inline from the locals set up first, and
	/// the write order is also the SVG paint order. The method writes the opening and closing svg
	/// tags itself but neither flushes nor closes the stream.
	/// </summary>
	public virtual void save_pattern_as_vector_graphic_tri(System.IO.StreamWriter stream)
	{
		// Every dimension is read from a string field through str2float and mm2cm, and the text
		// labels convert back with cm2mm, so labels and geometry come from the same numbers.
		float width = mm2cm( str2float(__box_size_width) );
		float height = mm2cm( str2float(__box_size_height) );
		float depth = mm2cm( str2float(__box_size_depth) );
		float roofHeight = mm2cm( str2float(_roof_height) );
		float roofLengthFront = mm2cm( str2float(_roof_length_front) );
		// Vertical room the two roof panels take above the back panel. The roof back rect
		// (roofHeight tall) sits directly on the back panel and the roof front rect
		// (roofLengthFront tall) sits above it, so the front panel's lower edge lies roofFrontSpan
		// above the back panel's top. Example: roofHeight 3 and roofLengthFront 5 give 8.
		float roofFrontSpan = roofLengthFront + roofHeight;
		float overlapSides = mm2cm( str2float(__box_overlapping_sides) );
		// Read from the same field as depth, so it always equals depth; it is the horizontal run
		// the two roof slopes share.
		float roofDepth = mm2cm( str2float(__box_size_depth) );
		// Horizontal distance from the left gable's left corner to its apex; the right gable uses
		// depth - ridgeOffset as the mirrored distance.
		float ridgeOffset = 0f;
		// With _roof_build_from_front the front slope's length fixes the ridge. Its run is the
		// other leg of a right triangle with hypotenuse frontLength and leg roofHeight, and the
		// ridge sits that run in from the far end. Example: roofHeight 3, frontLength 5 and depth
		// 10 give a run of 4 and a ridgeOffset of 6.
		if ( _roof_build_from_front )
		{
			float frontLength = mm2cm( str2float(_roof_length_front) );
			// Mathf.Sqrt of a negative number yields NaN, so a slope length shorter than
			// roofHeight carries NaN into ridgeOffset and both gable apexes; the same holds for
			// the back branch.
			float frontRun = UnityEngine.Mathf.Sqrt( frontLength * frontLength - roofHeight * roofHeight );
			ridgeOffset = roofDepth - frontRun;
		}
		else
		{
			// Otherwise the back slope's length decides, and its run is used directly as
			// ridgeOffset. Example: roofHeight 3 and backLength 5 give a ridgeOffset of 4.
			float backLength = mm2cm( str2float(_roof_length_back) );
			float backRun = UnityEngine.Mathf.Sqrt( backLength * backLength - roofHeight * roofHeight );
			ridgeOffset = backRun;
		}
		// Four corner heights for the optional base strips under the walls. Their largest value
		// both switches base drawing on and enlarges the canvas.
		float heightBackLeft = mm2cm( str2float(_box_pattern_special_height_back_left) );
		float heightBackRight = mm2cm( str2float(_box_pattern_special_height_back_right) );
		float heightFrontLeft = mm2cm( str2float(_box_pattern_special_height_front_left) );
		float heightFrontRight = mm2cm( str2float(_box_pattern_special_height_front_right) );
		// Taken before the clearance is subtracted, so the canvas size uses the entered heights.
		// If every value is zero or negative, none of the base branches below run, and the four
		// heights are used as read in the flap lengths and cut points.
		float maxSpecialHeight = UnityEngine.Mathf.Max( UnityEngine.Mathf.Max( heightBackLeft , heightBackRight ) , UnityEngine.Mathf.Max( heightFrontLeft , heightFrontRight ) );
		// Unreduced heights kept only for the corner labels and the note. They stay 0 when no base
		// is drawn.
		float origBackLeft = 0f;
		float origBackRight = 0f;
		float origFrontLeft = 0f;
		float origFrontRight = 0f;
		// This block and every later maxSpecialHeight branch test the same condition, so the
		// reduced heights and the drawn bases always occur together.
		if ( maxSpecialHeight > 0f )
		{
			origBackLeft = heightBackLeft;
			origBackRight = heightBackRight;
			origFrontLeft = heightFrontLeft;
			origFrontRight = heightFrontRight;
			// Re-reads each field and subtracts schnittmusterabstand_boden, so each drawn base is
			// lower than entered. Example: an entered 5 with a clearance of 1 draws 4, while the
			// labels still print the converted 5.
			heightBackLeft = mm2cm( str2float(_box_pattern_special_height_back_left) ) - schnittmusterabstand_boden;
			heightBackRight = mm2cm( str2float(_box_pattern_special_height_back_right) ) - schnittmusterabstand_boden;
			heightFrontLeft = mm2cm( str2float(_box_pattern_special_height_front_left) ) - schnittmusterabstand_boden;
			heightFrontRight = mm2cm( str2float(_box_pattern_special_height_front_right) ) - schnittmusterabstand_boden;
		}
		// Canvas width is the wider of two candidate rows plus both flaps. The wall strip actually
		// drawn ends at 10 + 2·overlapSides + 2·depth + width. Example: width 20, depth 10 and
		// overlapSides 2 give max(40, 60) + 4 = 64, and the strip ends at 54.
		float totalWidth = UnityEngine.Mathf.Max( width * 2f , width + depth * 2f + 20f ) + overlapSides * 2f;
		// Allows three wall heights and three base heights. baseLine then keeps maxSpecialHeight
		// free below it for the lower base strips.
		float totalHeight = height * 3f + maxSpecialHeight * 3f;
		// The wall strip's bottom edge before the constant -10 shift that every y below applies.
		// SVG y grows downward, so each piece above the strip subtracts from this value.
		float baseLine = totalHeight - maxSpecialHeight;
		// Stroke and font sizes share the geometry's user units, because the viewBox matches the
		// width and height numbers.
		float strokeWidth = 0.1f;
		string colorFront = "steelblue";
		string colorBack = "lightblue";
		string colorSideLeft = "mediumseagreen";
		string colorSideRight = "indianred";
		string colorFlapRight = "palegreen";
		string colorFlapLeft = "tomato";
		string colorRoofSideLeft = "darkseagreen";
		string colorRoofSideRight = "lightcoral";
		string colorRoofFront = "darkgrey";
		string colorRoofBack = "lightgrey";
		string colorGableLeft = "darkgreen";
		string colorGableRight = "firebrick";
		string colorBaseLeft = "green";
		string colorBaseRight = "brown";
		string colorBaseFront = "darkkhaki";
		string colorBaseBack = "tan";
		string fillNone = "none";
		string fontSizeLarge = "3px";
		string fontSizeSmall = "2px";
		float noteStrokeWidth = 1.5f;
		// The klettband mark's size and its distance from the fold. The oese radius is half the
		// entered size, and the three oese distances are measured from the flap's outer side, top
		// and bottom.
		float klettbandSize = mm2cm( str2float(__pattern_klettband_size) );
		float klettbandDistance = mm2cm( str2float(__pattern_klettband_distance) );
		float oeseRadius = mm2cm( str2float(__pattern_oese_size) ) / 2;
		float oeseDistanceSide = mm2cm( str2float(__pattern_oese_distance_side) );
		float oeseDistanceTop = mm2cm( str2float(__pattern_oese_distance_top) );
		float oeseDistanceBottom = mm2cm( str2float(__pattern_oese_distance_bottom) );
		// Both colours are the same value; markColorRight is used only for the right flap's
		// klettband mark.
		string markColor = "black";
		string markColorRight = "black";
		// The root's width and height carry the mm unit and the viewBox uses the same numbers, so
		// one user unit maps to one millimetre in the output.
		stream.WriteLine( "<svg" + " " + "width=\"" + (totalWidth) + "mm\"" + " " + "height=\"" + (totalHeight) + "mm\"" + " " + "viewBox=\"" + "0" + " " + "0" + " " + (totalWidth) + " " + (totalHeight) + "\"" + " " + "version=\"" + "1.1" + "\"" + " " + "xmlns=\"" + "http://www.w3.org/2000/svg" + "\">" );
		// Front panel, the topmost piece. Its top sits height + roofFrontSpan + height above
		// baseLine - 10, directly above the roof front rect. Its label, like the roof front's, is
		// rotated 180 degrees about its own anchor.
		stream.WriteLine( "<rect x=\"" + (overlapSides + depth + 10) + "\"" + " " + "y=\"" + (baseLine - height - roofFrontSpan - height - 10) + "\"" + " " + "width=\"" + (width) + "\"" + " " + "height=\"" + (height) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorFront) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10 + width / 2) + "\"" + " " + "y=\"" + (baseLine - height / 2 - roofFrontSpan - height - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(180, " + (overlapSides + depth + 10 + width / 2) + ", " + (baseLine - height / 2 - roofFrontSpan - height - 10) + ")" + "\"" + ">" + ("Vorderseite: " + cm2mm(width) + "x" + cm2mm(height)) + "</text>" );
		// The roof front rect spans from roofFrontSpan to roofHeight above the back panel's top,
		// so it touches the front panel above it and the roof back below it.
		stream.WriteLine( "<rect x=\"" + (overlapSides + depth + 10) + "\"" + " " + "y=\"" + (baseLine - height - roofFrontSpan - 10) + "\"" + " " + "width=\"" + (width) + "\"" + " " + "height=\"" + (roofLengthFront) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorRoofFront) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10 + width / 2) + "\"" + " " + "y=\"" + (baseLine - height - (roofFrontSpan + roofLengthFront) / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(180, " + (overlapSides + depth + 10 + width / 2) + ", " + (baseLine - height - (roofFrontSpan + roofLengthFront) / 2 - 10) + ")" + "\"" + ">" + ("Dach vorne: " + cm2mm(width) + "x" + cm2mm(roofLengthFront)) + "</text>" );
		// Roof back rect, roofHeight tall, resting directly on the back panel and sharing its x
		// and width.
		stream.WriteLine( "<rect x=\"" + (overlapSides + depth + 10) + "\"" + " " + "y=\"" + (baseLine - height - roofHeight - 10) + "\"" + " " + "width=\"" + (width) + "\"" + " " + "height=\"" + (roofHeight) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorRoofBack) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10 + width / 2) + "\"" + " " + "y=\"" + (baseLine - height - roofHeight / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + ">" + ("Dach hinten: " + cm2mm(width) + "x" + cm2mm(roofHeight)) + "</text>" );
		// Back panel, the centre of the wall strip, starting after the left flap and the right
		// side.
		stream.WriteLine( "<rect x=\"" + (overlapSides + depth + 10) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (width) + "\"" + " " + "height=\"" + (height) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorBack) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10 + width / 2) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + ">" + ("Rückseite: " + cm2mm(width) + "x" + cm2mm(height)) + "</text>" );
		// The side labelled right is drawn left of the back panel and the side labelled left is
		// drawn to its right. Their labels are rotated 90 and -90 degrees respectively.
		stream.WriteLine( "<rect x=\"" + (overlapSides + 10) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (depth) + "\"" + " " + "height=\"" + (height) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorSideRight) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + 10 + depth / 2) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(90, " + (overlapSides + 10 + depth / 2) + ", " + (baseLine - height / 2 - 10) + ")" + "\"" + ">" + ("Seite rechts: " + cm2mm(depth) + "x" + cm2mm(height)) + "</text>" );
		stream.WriteLine( "<rect x=\"" + (overlapSides + depth + width + 10) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (depth) + "\"" + " " + "height=\"" + (height) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorSideLeft) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + width + depth / 2 + 10) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(-90, " + (overlapSides + depth + width + depth / 2 + 10) + ", " + (baseLine - height / 2 - 10) + ")" + "\"" + ">" + ("Seite links: " + cm2mm(depth) + "x" + cm2mm(height)) + "</text>" );
		// Leftmost flap, next to the right side. It extends below the strip by heightFrontRight,
		// the same corner height the right base strip uses at that fold (cut points 08 and 09).
		stream.WriteLine( "<rect x=\"" + (10) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (overlapSides) + "\"" + " " + "height=\"" + (height + heightFrontRight) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorFlapLeft) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		// With a base, the klettband mark is shortened by klettband_abschnitt; without one it runs
		// the full flap length.
		if ( maxSpecialHeight > 0f )
		{
			// Placed so its right edge lies klettbandDistance inside the fold at x = overlapSides
			// + 10. Example: overlapSides 2, distance 0.5 and size 1 put it from x 10.5 to 11.5,
			// leaving 0.5 to the fold at 12.
			stream.WriteLine( "<rect x=\"" + (10 + overlapSides - (klettbandDistance + klettbandSize)) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (klettbandSize) + "\"" + " " + "height=\"" + (height + heightFrontRight - klettband_abschnitt) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		}
		else
		{
			stream.WriteLine( "<rect x=\"" + (10 + overlapSides - (klettbandDistance + klettbandSize)) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (klettbandSize) + "\"" + " " + "height=\"" + (height + heightFrontRight) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		}
		// Smaller of the two front base heights; frontLeft is chosen on a tie, which is the same
		// value. Both flaps use it, so their oese holes sit at matching heights.
		float frontRight = heightFrontRight;
		float frontLeft = heightFrontLeft;
		float minFrontHeight;
		if ( frontRight >= frontLeft )
		{
			minFrontHeight = frontLeft;
		}
		else
		{
			minFrontHeight = frontRight;
		}
		// Three oese holes per flap. The first sits oeseDistanceTop below the strip's top, the
		// second at the midpoint between the strip top and baseLine + minFrontHeight, and the
		// third oeseDistanceBottom above that lower end, each centre shifted by half a radius.
		// Example: height 20 and minFrontHeight 4 put the middle hole 8 above baseLine, midway
		// between 20 above and 4 below.
		stream.WriteLine( "<circle r=\"" + (oeseRadius) + "\"" + " " + "cx=\"" + (10 + oeseDistanceSide + oeseRadius / 2) + "\"" + " " + "cy=\"" + (baseLine - height + oeseDistanceTop + oeseRadius / 2 - 10) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		stream.WriteLine( "<circle r=\"" + (oeseRadius) + "\"" + " " + "cx=\"" + (10 + oeseDistanceSide + oeseRadius / 2) + "\"" + " " + "cy=\"" + (baseLine - (height - minFrontHeight) / 2 - 10) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		stream.WriteLine( "<circle r=\"" + (oeseRadius) + "\"" + " " + "cx=\"" + (10 + oeseDistanceSide + oeseRadius / 2) + "\"" + " " + "cy=\"" + (baseLine + minFrontHeight - oeseDistanceBottom - oeseRadius / 2 - 10) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		if ( maxSpecialHeight > 0f )
		{
			// The label prints the flap width and the same length the mark was drawn with.
			stream.WriteLine( "<text" + " " + "x=\"" + (10 + overlapSides / 2) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(90, " + (10 + overlapSides / 2) + ", " + (baseLine - height / 2 - 10) + ")" + "\"" + ">" + ("Klettband: " + cm2mm(overlapSides) + "x" + cm2mm(height + heightFrontRight - klettband_abschnitt)) + "</text>" );
		}
		else
		{
			stream.WriteLine( "<text" + " " + "x=\"" + (10 + overlapSides / 2) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(90, " + (10 + overlapSides / 2) + ", " + (baseLine - height / 2 - 10) + ")" + "\"" + ">" + ("Klettband: " + cm2mm(overlapSides) + "x" + cm2mm(height + heightFrontRight)) + "</text>" );
		}
		// Right roof side rect, a full depth by roofHeight box above the right side. The gable
		// triangle drawn next paints over it.
		stream.WriteLine( "<rect x=\"" + (overlapSides + 10) + "\"" + " " + "y=\"" + (baseLine - height - roofHeight - 10) + "\"" + " " + "width=\"" + (depth) + "\"" + " " + "height=\"" + (roofHeight) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorRoofSideRight) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		// Right gable: its base lies on the strip's top edge and its apex sits roofHeight above,
		// depth - ridgeOffset in from its left corner. This mirrors the left gable, because the
		// two sides lie mirrored around the back panel. Example: depth 10 and ridgeOffset 6 put
		// this apex 4 in, and the left gable's apex 6 in.
		stream.WriteLine( "<polygon points=\"" + (overlapSides + 10) + " " + (baseLine - height - 10) + ", " + (overlapSides + 10 + (depth - ridgeOffset)) + " " + (baseLine - height - roofHeight - 10) + ", " + (overlapSides + 10 + depth) + " " + (baseLine - height - 10) + "\"" + " " + "fill=\"" + (colorGableRight) + "\"" + " " + "stroke=\"black\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<text" + " " + "x=\"" + (10 + overlapSides + depth / 2) + "\"" + " " + "y=\"" + (baseLine - height - roofHeight / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + ">" + ("Seite: " + cm2mm(depth) + "x" + cm2mm(roofHeight)) + "</text>" );
		// Rightmost flap, next to the left side. It extends by heightFrontLeft, matching the left
		// base strip's corner at cut points 12 and 13.
		stream.WriteLine( "<rect x=\"" + (overlapSides + depth + width + depth + 10) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (overlapSides) + "\"" + " " + "height=\"" + (height + heightFrontLeft) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorFlapRight) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		if ( maxSpecialHeight > 0f )
		{
			// Mirror of the left mark: its left edge lies klettbandDistance right of the fold.
			stream.WriteLine( "<rect x=\"" + (overlapSides + depth + width + depth + 10 + klettbandDistance) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (klettbandSize) + "\"" + " " + "height=\"" + (height + heightFrontLeft - klettband_abschnitt) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColorRight) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		}
		else
		{
			stream.WriteLine( "<rect x=\"" + (overlapSides + depth + width + depth + 10 + klettbandDistance) + "\"" + " " + "y=\"" + (baseLine - height - 10) + "\"" + " " + "width=\"" + (klettbandSize) + "\"" + " " + "height=\"" + (height + heightFrontLeft) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColorRight) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		}
		// Each x is mirrored from the flap's outer right edge by oeseDistanceSide plus half a
		// radius. The three y values repeat the left flap's.
		stream.WriteLine( "<circle r=\"" + (oeseRadius) + "\"" + " " + "cx=\"" + (overlapSides + depth + width + depth + 10 + (overlapSides - (oeseDistanceSide + oeseRadius / 2))) + "\"" + " " + "cy=\"" + (baseLine - height + oeseDistanceTop + oeseRadius / 2 - 10) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		stream.WriteLine( "<circle r=\"" + (oeseRadius) + "\"" + " " + "cx=\"" + (overlapSides + depth + width + depth + 10 + (overlapSides - (oeseDistanceSide + oeseRadius / 2))) + "\"" + " " + "cy=\"" + (baseLine - (height - minFrontHeight) / 2 - 10) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		stream.WriteLine( "<circle r=\"" + (oeseRadius) + "\"" + " " + "cx=\"" + (overlapSides + depth + width + depth + 10 + (overlapSides - (oeseDistanceSide + oeseRadius / 2))) + "\"" + " " + "cy=\"" + (baseLine + minFrontHeight - oeseDistanceBottom - oeseRadius / 2 - 10) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.7, 0.4;" + "fill-opacity: 0.4;" + "\"" + " />" );
		if ( maxSpecialHeight > 0f )
		{
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + width + depth + overlapSides / 2 + 10) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(-90, " + (overlapSides + depth + width + depth + overlapSides / 2 + 10) + ", " + (baseLine - height / 2 - 10) + ")" + "\"" + ">" + ("Klettband: " + cm2mm(overlapSides) + "x" + cm2mm(height + heightFrontLeft - klettband_abschnitt)) + "</text>" );
		}
		else
		{
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + width + depth + overlapSides / 2 + 10) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(-90, " + (overlapSides + depth + width + depth + overlapSides / 2 + 10) + ", " + (baseLine - height / 2 - 10) + ")" + "\"" + ">" + ("Klettband: " + cm2mm(overlapSides) + "x" + cm2mm(height + heightFrontLeft)) + "</text>" );
		}
		// Left roof side rect and its gable, whose apex lies ridgeOffset in from the left corner.
		stream.WriteLine( "<rect x=\"" + (overlapSides + depth + width + 10) + "\"" + " " + "y=\"" + (baseLine - height - roofHeight - 10) + "\"" + " " + "width=\"" + (depth) + "\"" + " " + "height=\"" + (roofHeight) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (colorRoofSideLeft) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<polygon points=\"" + (overlapSides + depth + width + 10) + " " + (baseLine - height - 10) + ", " + (overlapSides + depth + width + 10 + ridgeOffset) + " " + (baseLine - height - roofHeight - 10) + ", " + (overlapSides + depth + width + 10 + depth) + " " + (baseLine - height - 10) + "\"" + " " + "fill=\"" + (colorGableLeft) + "\"" + " " + "stroke=\"black\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<text" + " " + "x=\"" + (10 + overlapSides + width + depth + depth / 2) + "\"" + " " + "y=\"" + (baseLine - height - roofHeight / 2 - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + ">" + ("Seite: " + cm2mm(depth) + "x" + cm2mm(roofHeight)) + "</text>" );
		// dashOffset and slope build two dashed lines parallel to the outer sloped edges of the
		// gables, the edges facing the flaps.
		int dashOffset = 1;
		// Horizontal run per unit of height on both outer gable edges, since each has run depth -
		// ridgeOffset. A roofHeight of 0 makes this float division give infinity or NaN.
		float slope = ( depth - ridgeOffset ) / roofHeight;
		// Starts dashOffset above the bottom corner and ends at the top dashOffset·slope short of
		// the apex, so the line keeps the edge's slope but lies slope units outside the triangle.
		// Example: run 4 and roofHeight 2 give slope 2; the line ends 2 left of the apex and sits
		// 2 left of the edge at every height.
		stream.WriteLine( "<polygon points=\"" + (overlapSides + 10) + " " + (baseLine - height - 10 - dashOffset) + ", " + (overlapSides + 10 + (depth - ridgeOffset) - dashOffset * slope) + " " + (baseLine - height - roofHeight - 10) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.5, 0.5;" + "fill-opacity: 0.4;" + "\"" + " />" );
		// Same construction mirrored for the left gable's right edge, starting dashOffset·slope
		// right of the apex.
		stream.WriteLine( "<polygon points=\"" + (overlapSides + depth + width + 10 + ridgeOffset + dashOffset * slope) + " " + (baseLine - height - roofHeight - 10) + ", " + (overlapSides + depth + width + 10 + depth) + " " + (baseLine - height - 10 - dashOffset) + "\"" + " " + "stroke=\"black\"" + " " + "fill=\"" + (markColor) + "\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " " + "style=\"" + "stroke-dasharray: 0.5, 0.5;" + "fill-opacity: 0.4;" + "\"" + " />" );
		if ( maxSpecialHeight > 0f )
		{
			// Base strip above the front panel: a quadrilateral rising heightFrontRight at its
			// left end and heightFrontLeft at its right end, so its top slopes when the two
			// differ. Its corner labels are rotated 180 degrees like the front panel's.
			stream.WriteLine( "<polygon points=\"" + (overlapSides + depth + 10) + " " + (baseLine - height - roofFrontSpan - height - 10) + ", " + (overlapSides + depth + 10) + " " + (baseLine - height - roofFrontSpan - height - heightFrontRight - 10) + ", " + (overlapSides + depth + width + 10) + " " + (baseLine - height - roofFrontSpan - height - heightFrontLeft - 10) + ", " + (overlapSides + depth + width + 10) + " " + (baseLine - height - roofFrontSpan - height - 10) + "\"" + " " + "fill=\"" + (colorBaseFront) + "\"" + " " + "stroke=\"black\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10) + "\"" + " " + "y=\"" + (baseLine - height - roofFrontSpan - height - heightFrontRight - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(180, " + (overlapSides + depth + 10) + ", " + (baseLine - height - roofFrontSpan - height - heightFrontRight - 10) + ")" + "\"" + ">" + ("S vr: " + cm2mm(origFrontRight)) + "</text>" );
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + width + 10) + "\"" + " " + "y=\"" + (baseLine - height - roofFrontSpan - height - heightFrontLeft - 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + " " + "transform=\"" + "rotate(180, " + (overlapSides + depth + width + 10) + ", " + (baseLine - height - roofFrontSpan - height - heightFrontLeft - 10) + ")" + "\"" + ">" + ("S vl: " + cm2mm(origFrontLeft)) + "</text>" );
			// Three base strips below the right side, the back and the left side. Each bottom edge
			// runs between the two corner heights at its ends, so neighbouring strips meet at a
			// shared height.
			stream.WriteLine( "<polygon points=\"" + (overlapSides + 10) + " " + (baseLine - 10) + ", " + (overlapSides + 10) + " " + (baseLine + heightFrontRight - 10) + ", " + (overlapSides + depth + 10) + " " + (baseLine + heightBackRight - 10) + ", " + (overlapSides + depth + 10) + " " + (baseLine - 10) + "\"" + " " + "fill=\"" + (colorBaseRight) + "\"" + " " + "stroke=\"black\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
			stream.WriteLine( "<polygon points=\"" + (overlapSides + depth + 10) + " " + (baseLine - 10) + ", " + (overlapSides + depth + 10) + " " + (baseLine + heightBackRight - 10) + ", " + (overlapSides + depth + width + 10) + " " + (baseLine + heightBackLeft - 10) + ", " + (overlapSides + depth + width + 10) + " " + (baseLine - 10) + "\"" + " " + "fill=\"" + (colorBaseBack) + "\"" + " " + "stroke=\"black\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
			stream.WriteLine( "<polygon points=\"" + (overlapSides + depth + width + 10) + " " + (baseLine - 10) + ", " + (overlapSides + depth + width + 10) + " " + (baseLine + heightBackLeft - 10) + ", " + (overlapSides + depth + width + depth + 10) + " " + (baseLine + heightFrontLeft - 10) + ", " + (overlapSides + depth + width + depth + 10) + " " + (baseLine - 10) + "\"" + " " + "fill=\"" + (colorBaseLeft) + "\"" + " " + "stroke=\"black\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
			// Corner labels sit at each lower corner and print the unreduced heights kept in the
			// orig values.
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + 10) + "\"" + " " + "y=\"" + (baseLine - 10 + heightFrontRight) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + ">" + ("S vr: " + cm2mm(origFrontRight)) + "</text>" );
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10) + "\"" + " " + "y=\"" + (baseLine - 10 + heightBackRight) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + ">" + ("S hr: " + cm2mm(origBackRight)) + "</text>" );
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + width + 10) + "\"" + " " + "y=\"" + (baseLine - 10 + heightBackLeft) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + ">" + ("S hl: " + cm2mm(origBackLeft)) + "</text>" );
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + width + depth + 10) + "\"" + " " + "y=\"" + (baseLine - 10 + heightFrontLeft) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeLarge) + ";" + "\"" + ">" + ("S vl: " + cm2mm(origFrontLeft)) + "</text>" );
			// A red-framed note, 60 by 20 units, placed on the back panel, with three lines of
			// small text 5 units apart below it.
			stream.WriteLine( "<rect x=\"" + (overlapSides + depth + 10 + width / 2 - 30) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10 + 4.5f) + "\"" + " " + "width=\"" + (60) + "\"" + " " + "height=\"" + (20) + "\"" + " " + "stroke=\"red\"" + " " + "fill=\"" + (fillNone) + "\"" + " " + "stroke-width=\"" + (noteStrokeWidth) + "\"" + " />" );
			// The clearance is printed as schnittmusterabstand_boden times 10 with an mm suffix,
			// not through cm2mm like the other figures.
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10 + width / 2) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10 + 10) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeSmall) + ";" + "\"" + ">" + ("Bei der Sockelhöhe wurden " + (schnittmusterabstand_boden * 10) + "mm Bodenfreiheit berücksichtigt") + "</text>" );
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10 + width / 2) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10 + 15) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeSmall) + ";" + "\"" + ">" + ("Beispiel Sockel Vorne Links (S vl):") + "</text>" );
			// Prints a worked example for the front-left corner: the entered height minus the
			// clearance equals the height drawn, heightFrontLeft.
			stream.WriteLine( "<text" + " " + "x=\"" + (overlapSides + depth + 10 + width / 2) + "\"" + " " + "y=\"" + (baseLine - height / 2 - 10 + 20) + "\"" + " " + "text-anchor=\"" + "middle" + "\"" + " " + "style=\"" + "font-size:" + (fontSizeSmall) + ";" + "\"" + ">" + (cm2mm(origFrontLeft) + "mm - " + (schnittmusterabstand_boden * 10) + "mm = " + cm2mm(origFrontLeft - schnittmusterabstand_boden) + "mm Höhe im Schnittmuster") + "</text>" );
		}
		stream.WriteLine( "<g id=\"" + "CutContour" + "\"" + ">" );
		// In each point string the numeric terms before the " " are added first, because + is
		// evaluated left to right and turns into concatenation only once the string appears. Each
		// point ends up as "x y".
		string cutPoint01 = overlapSides + depth + 10 + " " + (baseLine - height - roofFrontSpan - height - heightFrontRight - 10);
		string cutPoint02 = overlapSides + depth + 10 + " " + (baseLine - height - roofFrontSpan - height - 10);
		string cutPoint03 = overlapSides + depth + 10 + " " + (baseLine - roofFrontSpan - height - 10);
		string cutPoint04 = overlapSides + depth + 10 + " " + (baseLine - roofHeight - height - 10);
		string cutPoint05 = overlapSides + 10 + " " + (baseLine - roofHeight - height - 10);
		string cutPoint06 = overlapSides + 10 + " " + (baseLine - height - 10);
		string cutPoint07 = 10 + " " + (baseLine - height - 10);
		string cutPoint08 = 10 + " " + (baseLine - 10 + heightFrontRight);
		string cutPoint09 = overlapSides + 10 + " " + (baseLine - 10 + heightFrontRight);
		string cutPoint10 = overlapSides + depth + 10 + " " + (baseLine - 10 + heightBackRight);
		string cutPoint11 = overlapSides + depth + 10 + width + " " + (baseLine - 10 + heightBackLeft);
		string cutPoint12 = overlapSides + depth + 10 + width + depth + " " + (baseLine - 10 + heightFrontLeft);
		string cutPoint13 = overlapSides + depth + 10 + width + depth + overlapSides + " " + (baseLine - 10 + heightFrontLeft);
		string cutPoint14 = overlapSides + depth + 10 + width + depth + overlapSides + " " + (baseLine - height - 10);
		string cutPoint15 = overlapSides + depth + 10 + width + depth + " " + (baseLine - height - 10);
		string cutPoint16 = overlapSides + depth + 10 + width + depth + " " + (baseLine - roofHeight - height - 10);
		string cutPoint17 = overlapSides + depth + 10 + width + " " + (baseLine - roofHeight - height - 10);
		string cutPoint18 = overlapSides + depth + 10 + width + " " + (baseLine - roofFrontSpan - height - 10);
		string cutPoint19 = overlapSides + depth + 10 + width + " " + (baseLine - height - roofFrontSpan - height - 10);
		string cutPoint20 = overlapSides + depth + 10 + width + " " + (baseLine - height - roofFrontSpan - height - heightFrontLeft - 10);
		string roofLineLeftEnd = overlapSides + depth + 10 + width + " " + (baseLine - height - 10);
		string roofLineRightEnd = overlapSides + depth + 10 + " " + (baseLine - height - 10);
		// The 20 points walk the outer outline once. They run down the front panel's left edge to
		// the roof top, around the right roof side rect and the left flap, along the lower edges
		// of the three base strips, then up the right flap, around the left roof side rect and up
		// the front panel's right edge. The polygon closes from 20 back to 01 across the top of
		// the front base.
		stream.WriteLine( "<polygon points=\"" + (cutPoint01 + "," + cutPoint02 + "," + cutPoint03 + "," + cutPoint04 + "," + cutPoint05 + "," + cutPoint06 + "," + cutPoint07 + "," + cutPoint08 + "," + cutPoint09 + "," + cutPoint10 + "," + cutPoint11 + "," + cutPoint12 + "," + cutPoint13 + "," + cutPoint14 + "," + cutPoint15 + "," + cutPoint16 + "," + cutPoint17 + "," + cutPoint18 + "," + cutPoint19 + "," + cutPoint20) + "\"" + " " + "fill=\"" + (fillNone) + "\"" + " " + "stroke=\"magenta\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		// Two-point polygons act as single cut lines. Each one slits the shared edge between a
		// roof side rect and the roof back, from the roof top down to the wall strip, so those
		// pieces come free of each other.
		stream.WriteLine( "<polygon points=\"" + (cutPoint04 + "," + roofLineRightEnd) + "\"" + " " + "fill=\"" + (fillNone) + "\"" + " " + "stroke=\"magenta\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "<polygon points=\"" + (cutPoint17 + "," + roofLineLeftEnd) + "\"" + " " + "fill=\"" + (fillNone) + "\"" + " " + "stroke=\"magenta\"" + " " + "stroke-width=\"" + (strokeWidth) + "\"" + " />" );
		stream.WriteLine( "</g>" );
		stream.WriteLine( "</svg>" );
	}
}
