/*
 * Declares the ProtIp calls, each named with a trailing 64, taking strings, ints, bools and ref
 * values.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.x64Helper.ProtIp
{
	public interface IProtIp
	{
		void ldrrapkb64(uint handleToIp);

		int naflbffs64(
			string serverOrDirectoryName,
			bool isServer,
			bool useIp,
			bool doUpdate);

		int afhfalfd64();

		int kpuvamzi64();

		int zlzlkpxw64();

		/// <summary>
		/// The four parameters match the fields of the GetSerialNum struct in order and type.
		/// </summary>
		void jazgkucv64(ref int serialNumber, ref int updateNumber, ref double expiryDate, bool nextUpdate);

		int amimuufj64();

		string edrhdqwp64();

		int tdplikah64(string idNumber);

		/// <summary>
		/// The program, source and destination directories match the three fields of InstallFloppy;
		/// zvwlqlax64 has the same parameter list.
		/// </summary>
		int gdozpnww64(
			string programDirectory,
			string sourceDirectory,
			string destinationDirectory);

		/// <summary>
		/// The program and destination directories match the two fields of InstallManual.
		/// </summary>
		int plshpqic64(
			string programDirectory,
			string destinationDirectory);

		/// <summary>
		/// The destination directory and customerId pair has the same shape as InstallInternet,
		/// whose id field is sized by CustomerIdSize. ggmyizxz64 and fhiqxmlq64 take the same pair.
		/// </summary>
		int fpxyyhis64(
			string destinationDirectory,
			string customerId);

		int ozizpmqr64(
			string sourceDirectory,
			string destinationDirectory,
			string updateCode);

		int grawwwhl64(string updateCode);

		int ggmyizxz64(
			string destinationDirectory,
			string customerId);

		int zvwlqlax64(
			string programDirectory,
			string sourceDirectory,
			string destinationDirectory);

		int rntyffog64(
			string destinationDirectory,
			string newSerialNumber);

		int fhiqxmlq64(
			string destinationDirectory,
			string customerId);

		/// <summary>
		/// The seven parameters match the MoveProtection struct field for field.
		/// </summary>
		int fshckgmo64(
			string sourceDirectory,
			string destinationDirectory,
			int checkInOrOut,
			int serverType,
			int checkOutDays,
			bool addToSource,
			bool finalBorrow);

		string zbjvbbms64();

		/// <summary>
		/// The bool result comes with eight ref outputs.
		/// </summary>
		bool aetvownh64(
			int licenceID,
			ref int errorCode,
			ref int numberOfLicences,
			ref int numberAvalable,
			ref int numberInUse,
			ref int numberReserved,
			ref double expiry,
			ref bool inUse,
			ref bool canUseReserved);

		int jyahpiyn64(int licenceID);

		bool gkuqgzss64();

		bool yuhwnrwj64();

		bool irbszuzb64();

		bool rekwwgfa64();

		string jdyzsjaa64(int featureId);

		bool bkhzyomo64();

		void twpdkjas64();

		void jrbvcrgf64();

		string sfiepjnk64();

		/// <summary>
		/// The returned SortedList is keyed by string and kept sorted by key.
		/// </summary>
		SortedList<string, string> anrkrgdr64(string serverAddress);

		bool lrnjfwpo64(string path);
	}
}
