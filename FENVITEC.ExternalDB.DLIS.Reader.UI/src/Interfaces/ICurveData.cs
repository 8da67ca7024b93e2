/*
 * Describes a curve's sample layout: two settable dimensions, samples per spacing and a read-only
 * value type.
 */
using FENVITEC.IP.API;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI.Interfaces
{
    public interface ICurveData
	{
		int XDimension
		{ get; set; }

		int YDimension
		{ get; set; }

		int SamplesPerSpacing
		{ get; set; }

		DataType CurveValueDataType
		{ get; }
	}
}
