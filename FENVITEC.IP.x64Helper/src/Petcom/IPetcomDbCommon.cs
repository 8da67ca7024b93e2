/*
 * Describes a well-log project database keyed by integer handles. OpenProject, CreateWell,
 * OpenWell, GetReadCurve and GetWriteCurve return int handles. GetCurveData, SetCurveData,
 * ReturnReadCurve, ReturnWriteCurve, CloseWell and CloseProject take those handles back. Many
 * calls report through a ref ushort status and exchange well or curve fields by ref. The two
 * delegates let the enumeration methods hand each record to a caller-supplied function.
 */
namespace FENVITEC.IP.x64Helper.Petcom
{
	/// <summary>
	/// The parameters after lParam mirror the well fields that GetWellInfo and CreateWell exchange
	/// by ref. EnumWellNames takes this delegate as its last argument.
	/// </summary>
	public delegate bool WellInfoCallbackFunction(
		int lParam,
		int dwSize,
		ushort wItems,
		int iNumber,
		string curveName,
		string curveDepthUnits,
		int sampleRate,
		float topDepth,
		float bottomDepth);

	/// <summary>
	/// The parameters after lParam mirror the curve fields that EnumCurves, GetReadCurve and
	/// GetWriteCurve exchange by ref.
	/// </summary>
	public delegate bool CurveInfoCallbackFunction(
		int lParam,
		int size,
		ushort items,
		string curveName,
		string curveStatus,
		int timeCreation,
		int timeRevision,
		string units,
		string pgmCreation,
		string pgmRevision);

	public interface IPetcomDb
	{
		/// <summary>
		/// EnumCurves takes both the ref curve-field slots and a callback whose parameters carry
		/// the same fields.
		/// </summary>
		void EnumCurves(int wellHandle,
			int lParam,
			ref ushort status,
			ref int size,
			ref ushort items,
			ref string curveName,
			ref string curveStatus,
			ref int timeCreation,
			ref int timeRevision,
			ref string units,
			ref string pgmCreation,
			ref string pgmRevision,
			CurveInfoCallbackFunction curveInfoEnumProc);

		void EnumWellNames(
			int projectHandle,
			int lParam,
			int dwSize,
			ushort wItems,
			ref int iNumber,
			ref string curveName,
			ref string curveDepthUnits,
			ref int sampleRate,
			ref float topDepth,
			ref float bottomDepth,
			WellInfoCallbackFunction WellInformEnumProc);

		void SetProjectRoot(string ProjRoot, ref ushort status);

		int OpenProject(int projectHandle, string projectName);

		void CloseProject(int projectHandle);

		void GetWellInfo(int wellHandle,
			ref int dwSize,
			ref ushort wItems,
			ref int idNumber,
			ref string curveName,
			ref string curveDepthUnits,
			ref int sampleRate,
			ref float topDepth,
			ref float bottomDepth);

		int CreateWell(int projectHandle,
			ref ushort status,
			ref int dwSize,
			ref ushort wItems,
			ref int idNumber,
			ref string curveName,
			ref string curveDepthUnits,
			ref int sampleRate,
			ref float topDepth,
			ref float bottomDepth);

		int OpenWell(int projectHandle,
			int wellNumber,
			ref ushort status);

		void CloseWell(int projectHandle,
			int wellHandle,
			bool Ok);

		void WriteHeaderDb(int wellHandle);

		string GetRiRm(int wellHandle, string lps, int runNumber);

		/// <summary>
		/// GetWriteCurve and GetReadCurve share one signature: the curve fields go in and out by
		/// ref, and the int result is the curve handle later given to the Return and data methods.
		/// </summary>
		int GetWriteCurve(int projectHandle, int wellHandle,
			ref int size,
			ref ushort items,
			ref string curveName,
			ref string curveStatus,
			ref int timeCreation,
			ref int timeRevision,
			ref string units,
			ref string pgmCreation,
			ref string pgmRevision,
			ref ushort status);

		int GetReadCurve(int projectHandle, int wellHandle,
			ref int size,
			ref ushort items,
			ref string curveName,
			ref string curveStatus,
			ref int timeCreation,
			ref int timeRevision,
			ref string units,
			ref string pgmCreation,
			ref string pgmRevision,
			ref ushort status);

		void ReturnWriteCurve(int projectHandle,
			int curveHandle);

		void ReturnReadCurve(int projectHandle,
			int curveHandle);

		/// <summary>
		/// dataBuffer is raw memory owned by the caller. The interface fixes neither the element
		/// type nor how many bytes lowIndex..highIndex needs.
		/// </summary>
		void SetCurveData(int curveHandle,
			int lowIndex,
			int highIndex,
			System.IntPtr dataBuffer,
			ref ushort status);

		void GetCurveData(int curveHandle,
			int lowIndex,
			int highIndex,
			System.IntPtr dataBuffer,
			ref ushort status);
	}
}
