/*
 * Assigns the PetcomDb call ids, all between PetcomDb (512) and NeuralNetwork (768), and the fixed
 * field sizes used with them.
 */
namespace FENVITEC.IP.x64Helper.Petcom
{
	internal enum PetcomDbMethods
	{
		EnumCurves = 513,
		EnumWellNames = 515,
		SetProjectRoot = 517,
		OpenProject = 520,
		CloseProject = 521,
		GetWellInfo = 522,
		CreateWell = 524,
		OpenWell = 527,
		CloseWell = 528,
		WriteHeaderDb = 530,
		GetRiRm = 585,
		GetWriteCurve = 621,
		GetReadCurve = 622,
		ReturnWriteCurve = 623,
		ReturnReadCurve = 624,
		SetCurveData = 629,
		GetCurveData = 630,
		/// <summary>
		/// These five ids have no same-named IPetcomDb method.
		/// </summary>
		SetCurveDataBuffer = 752,
		GetCurveDataResponse = 753,
		StartSetCurveData = 754,
		CurveInfoEnumProc = 764,
		WellInfoEnumProc = 765
	}

	internal static class InternalConstants
	{
		/// <summary>
		/// MAX_PATH has the same value as ProtIp.InternalConstants.MAX_PATH, but the two constants
		/// are declared separately.
		/// </summary>
		public const int MAX_PATH = 261;
		public const int LongNameSize = 70;
		public const int ShortNameSize = 9;
		public const int StatusNameSize = 2;
		public const int CurveDataBufferSize = 256;
	}
}
