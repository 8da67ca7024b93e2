/*
 * Bundles a 2D line's annotations with the coordinate system of their x and y values; changing
 * systems affects those coordinates only, leaving trace index, CDP and shot point alone.
 */
namespace com.ixtevio
{

using System;

[System.ComponentModel.Description("Data values intended for depths.\n values: Data values intended for depths.\n type: Type of depth represented by 'values'.")]
public interface ILine2dAnnotationCoordinates
{
	[System.ComponentModel.Description("LineGeometry2d annotation attribute.")]
Line2dAnnotation[] annotations{get;set;}

	[System.ComponentModel.Description("Describes what coordinate system the X/Y annotations are defined in.  It does not affect CDP's or shotpoints.")]
CoordSystem coordSystem{get;set;}

}
}
