/*
 * Assigns the ProtIp call ids 257–290, between ProtIp (256) and PetcomDb (512), together with the
 * fixed string sizes for that assembly.
 */
namespace FENVITEC.IP.x64Helper.ProtIp
{
	internal enum ProtIpMethods
	{
		LogUserOff = 257,
		LogUserOn = 258,
		SetHandle = 259,
		CheckUserLog = 260,
		ReleaseBuffer = 261,
		GetUserList = 262,
		UseLicence = 263,
		HaveLicence = 264,
		GetProtVersion = 265,
		MoveProtection = 266,
		UninstallInternet = 267,
		UninstallManual = 268,
		UninstallFloppy = 269,
		UpdateInternet = 270,
		UpdateManual = 271,
		UpdateFloppy = 272,
		InstallInternet = 273,
		InstallManual = 274,
		InstallFloppy = 275,
		WriteIdNumber = 276,
		GetIdNumber = 277,
		ProtectionMaster = 278,
		GetSerialNum = 279,
		SerialNumber = 280,
		MultiWell = 281,
		ViewOnly = 282,
		CanUpdate = 283,
		CanCheckOut = 284,
		VersionNumber = 285,
		SecLogOff = 286,
		SecLogOn = 287,
		LicenceStack = 288,
		AvailableDlls = 289,
		LoadDll = 290
	}

	internal static class InternalConstants
	{
		public const int MAX_PATH = 261;
		/// <summary>
		/// CustomerIdSize fixes the byte length of InstallInternet.UniqueId, just as MAX_PATH fixes
		/// every directory field.
		/// </summary>
		public const int CustomerIdSize = 21;
	}
}
