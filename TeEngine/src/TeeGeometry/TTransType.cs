/*
 * Enumerates sixteen transform kinds stored in a byte, with ordinals 0 to 15: three scales, three
 * shears, three rotations, three translations and four perspective members.
 */
namespace TeeGeometry
{
	using Borland.Delphi;

	using TeeConst;
	[TUnitName("TeeGeometry")]
	public enum TTransType : byte
	{
		ttScaleX,
		ttScaleY,
		ttScaleZ,
		ttShearXY,
		ttShearXZ,
		ttShearYZ,
		ttRotateX,
		ttRotateY,
		ttRotateZ,
		ttTranslateX,
		ttTranslateY,
		ttTranslateZ,
		ttPerspectiveX,
		ttPerspectiveY,
		ttPerspectiveZ,
		ttPerspectiveW
	}
}
