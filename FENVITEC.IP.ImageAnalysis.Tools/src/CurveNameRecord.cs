/*
 * Pairs a curve's original name with its new name; a default instance has both fields null.
 */
namespace FENVITEC.IP.ImageAnalysis.Tools
{
	public struct CurveNameRecord
	{
		public string OriginalName;
		public string NewName;

		public CurveNameRecord(string originalName, string newName)
		{
			this.OriginalName = originalName;
			this.NewName = newName;
		}
	}
}
