/*
 * Keys for ordering cylindrical sections by bottom depth or outside diameter, ascending or
 * descending.
 */
namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
	public enum CylindricalSectionSortOption
	{
		BottomDepth,
		BottomDepthDesc,
		OutsideDiameter,
		OutsideDiameterDesc
	}
}
