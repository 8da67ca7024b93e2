/*
 * Annotates one trace of a 2D line: the trace index locating it in the line, x and y coordinates,
 * a CDP number held as a float, and a shot point held as a string, so shot point labels need not
 * be numeric.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Contains the annotation attributes associated with a  LineGeometry2d object.\n traceIndex: trace index\n x: x coordinate point.\n y: y coordinate point.\ncdp of line 2d annotation\nshotPoint of line 2d annotations")]
public interface ILine2dAnnotation
{
	[System.ComponentModel.Description("trace index")]
uint traceIndex{get;set;}

	[System.ComponentModel.Description("x coordinate point")]
double x{get;set;}

	[System.ComponentModel.Description("y of line 2d annotation")]
double y{get;set;}

	[System.ComponentModel.Description("cdp coordinate point ")]
float cdp{get;set;}

	[System.ComponentModel.Description("shotPoint of line 2d annotations ")]
string shotPoint{get;set;}

}
}
