/*
 * Marker shapes for perforations: circle, triangle, five-point star or square.
 */
namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums
{
	public enum PerforationSymbolType
	{
		Circle,
		Triangle,
		Star5Point,
		Square
	}
}
