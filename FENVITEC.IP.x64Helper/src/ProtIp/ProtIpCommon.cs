/*
 * Declares structs that carry ProtIp call arguments in marshaled form, with C#'s default
 * sequential layout. Strings travel as ByValArray byte arrays. Each array must have exactly its
 * SizeConst elements, or the marshaler rejects the struct. Bools are marshaled as single bytes
 * (I1).
 */
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.x64Helper.ProtIp
{
	/// <summary>
	/// The fields mirror the parameters of jazgkucv64 in the same order.
	/// </summary>
	internal struct GetSerialNum
	{
		[MarshalAs(UnmanagedType.I4)]
		public Int32 SerialNumber;

		[MarshalAs(UnmanagedType.I4)]
		public Int32 UpdateNumber;

		[MarshalAs(UnmanagedType.R8)]
		public Double ExpiryDate;

		/// <summary>
		/// I1 makes the bool one byte instead of the four-byte Win32 BOOL that is the default.
		/// </summary>
		[MarshalAs(UnmanagedType.I1)]
		public Boolean NextUpdate;

		public GetSerialNum(
			int serialNumber,
			int updateNumber,
			double expiryDate,
			bool nextUpdate) {
			SerialNumber = serialNumber;
			UpdateNumber = updateNumber;
			ExpiryDate = expiryDate;
			NextUpdate = nextUpdate;
		}

		/// <summary>
		/// This sets the struct to the same state as default(GetSerialNum).
		/// </summary>
		public void Clear()
		{
			SerialNumber = 0;
			UpdateNumber = 0;
			ExpiryDate = 0.0;
			NextUpdate = false;
		}
	}

	/// <summary>
	/// Laid out as 261 bytes of directory followed by 21 bytes of id.
	/// </summary>
	internal struct InstallInternet
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.MAX_PATH)]
		public Byte[] DestinationDirectory;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.CustomerIdSize)]
		public Byte[] UniqueId;

		/// <summary>
		/// The constructor stores the given arrays as they are, without copying or padding them to
		/// SizeConst.
		/// </summary>
		public InstallInternet(Byte[] destinationDirectory, Byte[] uniqueId)
		{
			DestinationDirectory = destinationDirectory;
			UniqueId = uniqueId;
		}
	}

	internal struct InstallFloppy
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.MAX_PATH)]
		public Byte[] ProgramDirectory;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.MAX_PATH)]
		public Byte[] SourceDirectory;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.MAX_PATH)]
		public Byte[] DestinationDirectory;

		public InstallFloppy(Byte[] programDirectory,
			Byte[] sourceDirectory,
			Byte[] destinationDirectory)
		{
			ProgramDirectory = programDirectory;
			SourceDirectory = sourceDirectory;
			DestinationDirectory = destinationDirectory;
		}
	}

	internal struct InstallManual
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.MAX_PATH)]
		public Byte[] ProgramDirectory;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.MAX_PATH)]
		public Byte[] DestinationDirectory;

		public InstallManual(Byte[] programDirectory,
			Byte[] destinationDirectory)
		{
			ProgramDirectory = programDirectory;
			DestinationDirectory = destinationDirectory;
		}
	}

	/// <summary>
	/// The two 261-byte directories come first, then three I4 ints, then two one-byte bools.
	/// </summary>
	internal struct MoveProtection
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.MAX_PATH)]
		public Byte[] SourceDirectory;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = InternalConstants.MAX_PATH)]
		public Byte[] DestinationDirectory;

		[MarshalAs(UnmanagedType.I4)]
		public Int32 CheckInOrOutOption;

		[MarshalAs(UnmanagedType.I4)]
		public Int32 ServerType;

		[MarshalAs(UnmanagedType.I4)]
		public Int32 CheckOutDays;

		[MarshalAs(UnmanagedType.I1)]
		public Boolean AddToSource;

		[MarshalAs(UnmanagedType.I1)]
		public Boolean FinalBorrow;

		public MoveProtection(Byte[] sourceDirectory,
			Byte[] destinationDirectory,
			int checkInOrOut,
			int serverType,
			int checkOutDays,
			bool addToSource,
			bool finalBorrow)
		{
			SourceDirectory = sourceDirectory;
			DestinationDirectory = destinationDirectory;
			CheckInOrOutOption = checkInOrOut;
			ServerType = serverType;
			CheckOutDays = checkOutDays;
			AddToSource = addToSource;
			FinalBorrow = finalBorrow;
		}
	}
}
