using System;
using System.IO;
using System.Collections.Generic;
using FENVITEC.IP.Services;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using System.Xml.Serialization;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
	/// <summary>
	/// Object name structure.
	/// </summary>
	[Serializable]
	public struct OBNAME
	{
		/// <summary>
		/// Origin reference value.
		/// </summary>
		public UInt32 Origin;

		/// <summary>
		/// Copy number.
		/// </summary>
		public byte Copy;

		/// <summary>
		/// Identifier.
		/// </summary>
		public string Name;

		/// <summary>
		/// Used for displaying the object type.
		/// </summary>
		/// <returns>String representing the object.</returns>
		public override string ToString()
		{
			// Formatted as "Name (Origin,Copy)".
			return string.Format("{0} ({1},{2})", Name, Origin, Copy);
		}
	}

	/// <summary>
	/// Base class of all DLIS structures;
	/// </summary>
	[Serializable]
	public class DlisBase
	{
		protected long start;
		protected long length;

		/// <summary>
		/// Make some notes on the position of the structure in the file.
		/// </summary>
		/// <param name="reader">DlisStreamReader object to get the current position
		/// in the file.</param>
		protected void EndRead(DlisStreamReader reader)
		{
			this.length = reader.Position - start;
		}

		/// <summary>
		/// Mark the start position of the structure being read in the file.
		/// </summary>
		/// <param name="reader">DlisStreamReader used to access the current
		/// position in the file.</param>
		protected void BeginRead(DlisStreamReader reader)
		{
			this.start = reader.Position;
		}

		/// <summary>
		/// Read various fields off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read the fields
		/// off the stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public virtual bool Read(DlisStreamReader reader, bool isTemplate)
		{
			BeginRead(reader);
			return true;
		}

		/// <summary>
		/// Where the structure starts in the file.
		/// </summary>
		public long Start
		{
			get { return start; }
		}

		/// <summary>
		/// The length of the structure in the file.
		/// </summary>
		public long Length
		{
			get { return length; }
		}

	}

	/// <summary>
	/// Storage unit label structure. See RP66-V1, Section 3.3.1.4
	/// </summary>
	[Serializable]
	public class StorageUnitLabel : DlisBase
	{
		protected int sequenceNumber = 0;
		protected byte majorVersion = 1;
		protected byte minorVersion = 0;
		protected string structure = "Unknown";
		protected int maxRecordLength = 0;
		protected string storageSetIdentifier = "Unknown";

		/// <summary>
		/// Read the storage unit label structure off the disk.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read fields off stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = base.Read(reader, isTemplate);

			// The label fields are fixed-width ASCII: sequence number 4, version 5, structure 6,
			// max record length 5 and set identifier 60. A non-numeric sequence number or length
			// makes Convert throw.
			string tmp = reader.ReadString(4).Trim();
			this.sequenceNumber = Convert.ToInt32(tmp);
			tmp = reader.ReadString(5);
			// The first character of the version field is dropped before the major.minor split.
			// Without a dot, the default version 1.0 is kept.
			tmp = tmp.Substring(1);
			string[] vers = tmp.Split(new char[] { '.' });
			if (vers.Length > 1)
			{
				this.majorVersion = Convert.ToByte(vers[0]);
				this.minorVersion = Convert.ToByte(vers[1]);
			}
			this.structure = reader.ReadString(6).Trim();
			this.maxRecordLength = Convert.ToInt32(reader.ReadString(5).Trim());
			this.storageSetIdentifier = reader.ReadString(60).Trim();

			EndRead(reader);

			return result;
		}

		/// <summary>
		/// Unique sequence number.
		/// </summary>
		public int SequenceNumber
		{
			get { return this.sequenceNumber; }
		}

		/// <summary>
		/// Major version.
		/// </summary>
		public byte MajorVersion
		{
			get { return this.majorVersion; }
		}

		/// <summary>
		/// Minor version.
		/// </summary>
		public byte MinorVersion
		{
			get { return this.minorVersion; }
		}

		/// <summary>
		/// Structure type.
		/// </summary>
		public string Structure
		{
			get { return this.structure; }
		}

		/// <summary>
		/// Maximum visible record size.
		/// </summary>
		public int MaxRecordLength
		{
			get { return this.maxRecordLength; }
		}

		/// <summary>
		/// Unique identifier for the storage media.
		/// </summary>
		public string StorageSetIdentifier
		{
			get { return this.storageSetIdentifier; }
		}
	}

	/// <summary>
	/// Storage unit label structure for RP-66 V2.
	/// </summary>
	[Serializable]
	public class StorageUnitLabelV2 : StorageUnitLabel
	{
		private string bindingEdition = "";
		private int producerOrganizationCode = 0;
		private string creationDate = "";
		private string serialNumber = "";
		private string reserved = "";

		/// <summary>
		/// Read the V2 storage unit off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read fields off the
		/// stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			// The base StorageUnitLabel.Read is not called, because the V2 layout puts extra
			// fields between structure and the set identifier.
			bool result = true;

			BeginRead(reader);

			string tmp = reader.ReadString(4).Trim();
			this.sequenceNumber = Convert.ToInt32(tmp);
			tmp = reader.ReadString(5);
			tmp = tmp.Substring(1);
			string[] vers = tmp.Split(new char[] { '.' });
			if (vers.Length > 1)
			{
				this.majorVersion = Convert.ToByte(vers[0]);
				this.minorVersion = Convert.ToByte(vers[1]);
			}
			this.structure = reader.ReadString(6).Trim();
			this.bindingEdition = reader.ReadString(4).Trim();
			this.maxRecordLength = Convert.ToInt32(reader.ReadString(10).Trim());
			this.producerOrganizationCode = Convert.ToInt32(reader.ReadString(10).Trim());
			this.creationDate = reader.ReadString(11).Trim();
			this.serialNumber = reader.ReadString(12).Trim();
			this.reserved = reader.ReadString(6);
			this.storageSetIdentifier = reader.ReadString(60).Trim();

			EndRead(reader);

			return result;
		}

		/// <summary>
		/// Binding edition number - valid for distribution containers.
		/// </summary>
		public string BindingEdition
		{
			get { return this.bindingEdition; }
		}

		/// <summary>
		/// Unique numeric value of the organization who created the storage unit.
		/// </summary>
		public int ProducerOrganizationCode
		{
			get { return this.producerOrganizationCode; }
		}

		/// <summary>
		/// Creation date of unit.
		/// </summary>
		public string CreationDate
		{
			get { return this.creationDate; }
		}

		/// <summary>
		/// Serial number of producing company.
		/// </summary>
		public string SerialNumber
		{
			get { return this.serialNumber; }
		}

		/// <summary>
		/// Reserved for future use.
		/// </summary>
		public string Reserved
		{
			get { return this.reserved; }
		}
	}


	/// <summary>
	/// Visible record header structure. See RP66-V1, Section 3.2.3.2.
	/// </summary>
	[Serializable]
	public class VisibleRecordHeader : DlisBase
	{
		protected UInt32 recordLength;
		protected byte formatVersion;

		/// <summary>
		/// Read the fields for the visible record off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read the fields off
		/// the stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = base.Read(reader, isTemplate);

			recordLength = reader.ReadUNORM();
			reader.ReadUSHORT();
			formatVersion = reader.ReadUSHORT();

			EndRead(reader);
			// The two bytes added here go beyond what this read consumed, so Length covers more
			// than the fields read: the length field, one skipped byte and the format version,
			// plus two.
			length = length + 2;

			return result;
		}

		/// <summary>
		/// Length of the visible record.
		/// </summary>
		public UInt32 RecordLength
		{
			get { return recordLength; }
		}
	}

	/// <summary>
	/// Visible record header for V2.
	/// </summary>
	[Serializable]
	public class VisibleRecordHeaderV2 : VisibleRecordHeader
	{
		private UInt32 fileSequenceNumber;
		private UInt16 fileSectionNumber;

		/// <summary>
		/// Read the V2 visible record header off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read fields off the
		/// stream.</param>
		/// <param name="isTemplate">Whether template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = true;

			BeginRead(reader);

			recordLength = reader.ReadULONG();
			reader.ReadUSHORT();
			formatVersion = reader.ReadUSHORT();
			fileSequenceNumber = reader.ReadULONG();
			fileSectionNumber = reader.ReadUNORM();

			EndRead(reader);
			// V2 adds four bytes to the consumed header length, in the same way V1 adds two.
			length = length + 4;

			return result;
		}

		/// <summary>
		/// Sequence number of the stored logical file.
		/// </summary>
		public UInt32 FileSequenceNumber
		{
			get { return this.fileSequenceNumber; }
		}

		/// <summary>
		/// Section number of the stored logical file.
		/// </summary>
		public UInt32 FileSectionNumber
		{
			get { return this.fileSectionNumber; }
		}
	}

	/// <summary>
	/// Describes a Logical File or an Indirectly Formated Logical Record. See
	/// RP66-V1 Section 3.2.3.
	/// </summary>
	[Serializable]
	public class LogicalRecord
	{
		private List<LogicalUnitSegmentHeader> segments =
			new List<LogicalUnitSegmentHeader>();

		/// <summary>
		/// This is effectively what is read off the disk in the LogicalUnitSegmentHeader.
		/// </summary>
		public List<LogicalUnitSegmentHeader> Segments
		{
			get { return segments; }
		}

		/// <summary>
		/// Support for setting ExplicitlyFormatted property on each LogicalRecordSegmentHeader
		/// when the user decides that they choose incorrectly.
		/// </summary>
		public bool ExplicitlyFormatted
		{
			get
			{
				// A record with no segments reads as neither explicitly formatted nor encrypted;
				// every segment takes on the value that is set.
				return segments.Count > 0 ? segments[0].ExplicitlyFormatted : false;
			}
			set
			{
				foreach (LogicalUnitSegmentHeader lrsh in segments)
				{
					lrsh.ExplicitlyFormatted = value;
				}
			}
		}

		/// <summary>
		/// Whether the Logical Record is Encrypted?
		/// </summary>
		public bool Encrypted
		{
			get { return segments.Count > 0 ? segments[0].Encrypted : false; }
		}
	}

	/// <summary>
	/// Logical Record Segment Header structure. See RP66-V1, Section 3.2.3.3.
	/// </summary>
	[Serializable]
	public class LogicalUnitSegmentHeader : DlisBase
	{
		protected UInt32 segmentLength;
		protected byte segmentAttributes;
		private byte type;
		protected UInt32 trailerLength;

		protected bool explicitlyFormatted = false;
		protected bool firstSegment = false;
		protected bool intermediateSegment = false;
		protected bool lastSegment = false;
		protected bool encrypted = false;
		protected bool encryptionPacketPresent = false;
		protected bool checksumPresent = false;
		protected bool trailingLengthPresent = false;
		protected bool padBytesPresent = false;

		private LogicalRecordSegmentEncryptionPacket encryptionPacket = null;

		/// <summary>
		/// Read the fields for the Logical Unit Segment Header off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read the field
		/// off the stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = base.Read(reader, isTemplate);

			segmentLength = reader.ReadUNORM();
			segmentAttributes = reader.ReadUSHORT();
			type = reader.ReadUSHORT();

			// The attribute bits from high to low are: explicit formatting, not first, not last,
			// encrypted, encryption packet present, checksum, trailing length and pad bytes.
			explicitlyFormatted = ((ushort)segmentAttributes & 128) > 0;
			// Bits 64 and 32 are active low: a clear bit marks the first or last segment, so a
			// lone segment has both clear and reads as both first and last.
			firstSegment = ((ushort)segmentAttributes & 64) == 0; // These bits are active low
			lastSegment = ((ushort)segmentAttributes & 32) == 0; // ..
			encrypted = ((ushort)segmentAttributes & 16) > 0;
			encryptionPacketPresent = ((ushort)segmentAttributes & 8) > 0;
			checksumPresent = ((ushort)segmentAttributes & 4) > 0;
			trailingLengthPresent = ((ushort)segmentAttributes & 2) > 0;
			padBytesPresent = ((ushort)segmentAttributes & 1) > 0;

			// the firstSegment and sLstSegment attributes are set for Unique Segments
			intermediateSegment = !firstSegment && !lastSegment;

			// The header length is fixed before the encryption packet is read, so Length covers
			// the segment header alone and the pad count check compares against that end.
			EndRead(reader);

			if (encrypted)
			{
				encryptionPacket = new LogicalRecordSegmentEncryptionPacket();
				encryptionPacket.Read(reader, false);
			}

			if (trailingLengthPresent || checksumPresent || padBytesPresent)
			{
				// see RP66-V1, Section 3.2.3.3 Page 3-16
				if (trailingLengthPresent)
					trailerLength += 2;
				if (checksumPresent)
					trailerLength += 2;
				if (padBytesPresent)
				{
					// The pad count is the last byte before the trailer fields already counted, so
					// it sits SegmentLength - trailerLength - 1 bytes from the segment start. For
					// example, a 100-byte segment with checksum and trailing length gives
					// trailerLength 4, so the pad count is read at offset 95.
					long padCountPos = Start + SegmentLength - trailerLength - 1;
					// The pad count is read only when it falls at or after the end of the header;
					// a shorter segment would otherwise point back into the header.
					if (padCountPos >= Start + length)
					{
						// The reader position is saved and put back in the finally block, so
						// reading the pad count never moves the stream even if the read throws.
						long savedPos = reader.Position;
						try
						{
							reader.Position = padCountPos;
							// The pad count includes itself, so adding it gives the full trailer
							// size.
							trailerLength += reader.ReadByte();
						}
						finally
						{
							reader.Position = savedPos;
						}
					}
				}

			}

			return result;
		}

		/// <summary>
		/// Whether this Logical Record Segment is the start point?
		/// </summary>
		public bool FirstSegment
		{
			get { return firstSegment; }
		}

		/// <summary>
		/// Whether this Logical Record Segment is the middle part of a segmented
		/// Logical Record.
		/// </summary>
		public bool IntermediateSegment
		{
			get { return intermediateSegment; }
		}

		/// <summary>
		/// Whether this Logical Record Segment is the last part of a segmented
		/// Logical Record?
		/// </summary>
		public bool LastSegment
		{
			get { return lastSegment; }
		}

		/// <summary>
		/// Whether this Logical Record Segment is encrypted?
		/// </summary>
		public bool Encrypted
		{
			get { return encrypted; }
		}

		/// <summary>
		/// Whether the Logical Record is Explicitly Formatted?
		/// </summary>
		public bool ExplicitlyFormatted
		{
			get { return explicitlyFormatted; }
			set { explicitlyFormatted = value; }
		}

		/// <summary>
		/// The segment length of the Logical Record.
		/// </summary>
		public UInt32 SegmentLength
		{
			get { return segmentLength; }
		}

		/// <summary>
		/// Returns the Logical Record Type of Indirect type as defined in RP66-V1, Appendix B.
		/// </summary>
		public IndirectLogicalRecordSegmentType Type
		{
			get { return (IndirectLogicalRecordSegmentType)type; }
		}

		/// <summary>
		/// Total size of the trailing data in this Logical Record Segment.
		/// RP-66-V1, Section 3.2.3.3 (and See Figure 3-8 Note in Section 3.2.3.2)
		/// </summary>
		public UInt32 TrailerLength
		{
			get { return this.trailerLength; }
		}

		/// <summary>
		/// Any Encryption Packet associated with this structure.
		/// </summary>
		public LogicalRecordSegmentEncryptionPacket EncryptionPacket
		{
			get { return this.encryptionPacket; }
		}
	}

	/// <summary>
	/// Logical Record Segment Header structure for RP-66 V2. See RP66-V2,
	/// Section 3.2.3.3
	/// </summary>
	[Serializable]
	public class LogicalUnitSegmentHeaderV2 : LogicalUnitSegmentHeader
	{
		private byte reserved;
		private LogicalRecordSegmentEncryptionPacketV2 encryptionPacket = null;

		/// <summary>
		/// Read the fields for the Logical Record Segment Header off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read the field
		/// off the stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = true;
			BeginRead(reader);

			segmentLength = reader.ReadULONG();
			segmentAttributes = reader.ReadUSHORT();
			reserved = reader.ReadUSHORT();

			explicitlyFormatted = ((ushort)segmentAttributes & 128) > 0;
			firstSegment = ((ushort)segmentAttributes & 64) == 0; // These bits are active low
			lastSegment = ((ushort)segmentAttributes & 32) == 0; // ..
			encrypted = ((ushort)segmentAttributes & 16) > 0;
			encryptionPacketPresent = ((ushort)segmentAttributes & 8) > 0;
			checksumPresent = ((ushort)segmentAttributes & 4) > 0;
			trailingLengthPresent = ((ushort)segmentAttributes & 2) > 0;
			padBytesPresent = ((ushort)segmentAttributes & 1) > 0;

			// the firstSegment and sLstSegment attributes are set for Unique Segments
			intermediateSegment = !firstSegment && !lastSegment;

			EndRead(reader);

			if (encrypted)
			{
				encryptionPacket =
					new LogicalRecordSegmentEncryptionPacketV2();
				encryptionPacket.Read(reader, false);

			}

			if (trailingLengthPresent || checksumPresent || padBytesPresent)
			{
				// see RP66-V1, Section 3.2.3.3 Page 3-16
				if (trailingLengthPresent)
					trailerLength += 4; // 4 Bytes for Trailing Length in V2
				if (checksumPresent)
					trailerLength += 2;
				if (padBytesPresent)
				{
					// In V2 the pad count is a four-byte ULONG that ends just before the counted
					// trailer fields, so it starts four bytes earlier than the V1 single byte.
					long padCountPos = Start + SegmentLength - trailerLength - 4;
					if (padCountPos >= Start + length)
					{
						long savedPos = reader.Position;
						try
						{
							reader.Position = padCountPos;
							// The four-byte pad count is added as read; its own size is taken to
							// be part of that count.
							trailerLength += reader.ReadULONG();
						}
						finally
						{
							reader.Position = savedPos;
						}
					}
				}

			}

			return result;
		}

		/// <summary>
		/// Reserved for future use.
		/// </summary>
		public byte Reserved
		{
			get { return this.reserved; }
		}

		/// <summary>
		/// Encryption Packet for V2 IFLR.
		/// </summary>
		public new LogicalRecordSegmentEncryptionPacketV2 EncryptionPacket
		{
			get { return this.encryptionPacket; }
		}
	}

	/// <summary>
	/// Any encryption data associated with a LogicalUnitSegmentHeader. See
	/// RP66-V1, Section 3.2.3.3 LRSH.
	/// </summary>
	[Serializable]
	public class LogicalRecordSegmentEncryptionPacket : DlisBase
	{
		protected UInt16 recordLength;
		protected UInt32 companyCode;
		protected byte[] data;

		/// <summary>
		/// Read the appropriate fields off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read fields off the
		/// stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{

			return ReadRole(reader, isTemplate);
		}

		protected bool ReadRole(DlisStreamReader reader, bool isTemplate)
		{
			bool result = base.Read(reader, isTemplate);

			this.recordLength = reader.ReadUNORM();
			this.companyCode = reader.ReadUNORM();
			// The four bytes of length and company code count toward recordLength, so a packet of
			// length 4 or less holds no data and data stays null.
			if (recordLength > 4)
				this.data = reader.ReadBytes(recordLength - (uint)4);

			EndRead(reader);

			return result;
		}

		/// <summary>
		/// Length of the encryption packet (minimum length is 4).
		/// </summary>
		public UInt16 RecordLength
		{
			get { return this.recordLength; }
		}
	}

	/// <summary>
	/// Encryption data for V2.
	/// </summary>
	[Serializable]
	public class LogicalRecordSegmentEncryptionPacketV2 : LogicalRecordSegmentEncryptionPacket
	{
		private OBNAME translationTag = new OBNAME();

		/// <summary>
		/// Read the relevant fields off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read fields off the
		/// stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = true;

			BeginRead(reader);

			this.recordLength = reader.ReadUNORM();
			this.companyCode = reader.ReadULONG();
			long pos = reader.Position;
			this.translationTag = reader.ReadOBNAME();
			// Consumed counts the two-byte length, the four-byte company code and the
			// variable-length OBNAME, so the remaining data length follows from the actual OBNAME
			// size.
			long consumed = 6 + (reader.Position - pos);
			// When recordLength does not exceed the bytes already read, no data is read and data
			// stays null.
			if (recordLength > consumed)
				this.data = reader.ReadBytes((uint)(recordLength - consumed));

			EndRead(reader);

			return result;
		}

		/// <summary>
		/// OBNAME that identifies a table which defines the substitution
		/// characters for a given encryption algorithm
		/// </summary>
		public OBNAME TranslationTag
		{
			get { return this.translationTag; }
		}
	}

	/// <summary>
	/// Base class for all descriptors. See RP66-V1, Section 3.2.1.
	/// </summary>
	[Serializable]
	public class Component : DlisBase
	{
		protected ComponentType role;

		/// <summary>
		/// Read the relevant fields off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read the fields off
		/// the stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			return ReadRole(reader, isTemplate);
		}

		protected bool ReadRole(DlisStreamReader reader, bool isTemplate)
		{
			bool result = base.Read(reader, isTemplate);
			this.role = (ComponentType)reader.ReadByte();
			return result;
		}
	}

	/// <summary>
	/// Descriptive set of an attribute set. See RP66-V1, 3.2.1.4.
	/// </summary>
	[Serializable]
	public class ComponentSet : Component
	{
		protected string strType = "";
		protected ExplicitLogicalRecordSegmentType type = ExplicitLogicalRecordSegmentType.NotSet;
		protected string name = "";
		protected List<ComponentAttribute> attributes = new List<ComponentAttribute>();

		/// <summary>
		/// Read the appropriate fields off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read fields off the
		/// stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = base.Read(reader, isTemplate);
			this.strType = reader.ReadIDENT();
			this.type = DLISUtils.SegmentTypeFromName(this.strType);
			// The name is read only when role bit 0x08 is set; otherwise Name stays empty.
			if (((byte)this.role & 0x08) > 0)
				this.name = reader.ReadIDENT();

			EndRead(reader);

			return result;
		}

		/// <summary>
		/// Collection of attributes that make up the component set.
		/// </summary>
		public List<ComponentAttribute> Attributes
		{
			get { return attributes; }
		}

		/// <summary>
		/// Name of the component set.
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Type of the component set (for example F-FRAME, O-Channel, etc.)
		/// </summary>
		public ExplicitLogicalRecordSegmentType Type
		{
			get { return type; }
		}

		/// <summary>
		/// In case the ComponentSet is of non-standard type.
		/// </summary>
		public string StrType
		{
			get { return strType; }
		}
	}

	/// <summary>
	/// Descriptive set of an attribute set for V2. See RP66-V2, 2.2.4.1.
	/// </summary>
	[Serializable]
	public class ComponentSetV2 : ComponentSet
	{
		private TIDENT identity;
		private UInt32 count;

		/// <summary>
		/// Read the appropriate fields off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read fields off the
		/// stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = ReadRole(reader, isTemplate);

			if (result)
			{
				this.identity = reader.ReadTIDENT();
				this.strType = this.identity.Ident;
				this.type = DLISUtils.SegmentTypeFromName(this.strType);
				if (((byte)this.role & 0x08) > 0)
					this.name = reader.ReadIDENT();
				// Count is read only when role bit 0x04 is set; otherwise it stays zero.
				if (((byte)this.role & 0x04) > 0)
					this.count = reader.ReadULONG();
			}

			EndRead(reader);

			return result;
		}

		/// <summary>
		/// Holds the identifier for the object.
		/// </summary>
		public TIDENT Identity
		{
			get { return this.identity; }
		}

		/// <summary>
		/// Number of objects if this is an anonymous set.
		/// </summary>
		public UInt32 Count
		{
			get { return this.count; }
		}
	}

	/// <summary>
	/// Represents a single value from a ComponentAttribute.
	/// </summary>
	[Serializable]
	public class ValueData
	{
		private ComponentAttribute attribute;
		private ValueList values;

		/// <summary>
		/// Defined value set.
		/// </summary>
		/// <param name="attribute">ComponentAttribute associated with the value being
		/// defined.</param>
		/// <param name="values">collection of values.</param>
		public ValueData(ComponentAttribute attribute, ValueList values)
		{
			this.attribute = attribute;
			this.values = values;
		}

		/// <summary>
		/// Get the component attribute.
		/// </summary>
		public ComponentAttribute Attribute
		{
			get { return attribute; }
		}

		/// <summary>
		/// Get the value object.
		/// </summary>
		public ValueList Values
		{
			get { return values; }
		}

	}

	/// <summary>
	/// Base class for attribute descriptors. See RP66-V1, Section 3.2.1.4.
	/// </summary>
	[Serializable]
	public abstract class ComponentAttribute : Component
	{
		private string label = "";
		private string units = "";
		private RepresentationCode representationCode;
		private UInt32? count;
		private bool readValue = false;
		private ValueList values = new ValueList();

		/// <summary>
		/// Read the appropriate fields off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read fields off the
		/// stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = base.Read(reader, isTemplate);

			// An absent attribute carries only its role byte, so none of the optional fields are
			// read for it.
			if (!(this is ComponentAttributeAbsent))
			{
				if (((byte)role & 0x10) > 0)
					label = reader.ReadIDENT();
				if (((byte)role & 0x08) > 0)
					this.Count = reader.ReadUVARI();
				if (((byte)role & 0x04) > 0)
					representationCode = (RepresentationCode)reader.ReadUSHORT();
				if (((byte)role & 0x02) > 0)
					units = reader.ReadUNITS();
				if (((byte)role & 0x01) > 0)
					readValue = true;

				// Values are read from the stream only for templates; for data records ValueList
				// stays empty even when the value bit is set.
				if (isTemplate && readValue)
					values = reader.ReadValues(this.Count, representationCode);
			}

			EndRead(reader);

			return result;
		}

		/// <summary>
		/// Get the representation code as defined in RP66-V1, Appendix B.
		/// </summary>
		public RepresentationCode RepresentationCode
		{
			get { return this.representationCode; }
		}

		/// <summary>
		/// Label (for example "FRAME-NUMBER").
		/// </summary>
		public string Label
		{
			get { return label; }
			set { label = value; }
		}

		/// <summary>
		/// Units associated with the value object.
		/// </summary>
		public string Units
		{
			get { return units; }
			set { units = value; }
		}

		/// <summary>
		/// Number of members in each set. This is important in the visualization process
		/// since some ComponentAttributes will be AttributeSets
		/// </summary>
		public UInt32? Count
		{
			get { return this.count; }
			internal set { this.count = value; }
		}

		/// <summary>
		/// Whether this attribute has a value associated with it.
		/// </summary>
		public bool ReadValue
		{
			get { return readValue; }
		}

		/// <summary>
		/// Values associated with this attribute of the ComponentSet.
		/// </summary>
		public ValueList Values
		{
			get { return this.values; }
		}
	}

	/// <summary>
	/// Descriptive object absence.
	/// </summary>
	[Serializable]
	public class ComponentAttributeAbsent : ComponentAttribute
	{
		/// <summary>
		/// Read the fields off the stream.
		/// </summary>
		/// <param name="reader">DlisStreamReader object used to read the fields off
		/// the stream.</param>
		/// <param name="isTemplate">Whether reading a template or data record.</param>
		/// <returns>True if successful, otherwise false.</returns>
		public override bool Read(DlisStreamReader reader, bool isTemplate)
		{
			bool result = base.Read(reader, isTemplate);

			EndRead(reader);

			return result;
		}
	}

	/// <summary>
	/// An unsorted, unstructured set of Attributes. See RP66-V1, Section 3.2.1.4.
	/// </summary>
	[Serializable]
	public class ComponentAttributeSet : ComponentAttribute
	{
	}

	/// <summary>
	/// A component object.
	/// </summary>
	[Serializable]
	public class ComponentAttributeObject : ComponentAttribute
	{
	}

	/// <summary>
	/// An explicitly formatted Logical Record. See RP66-V1, Section 3.2.3.0.
	/// </summary>
	[Serializable]
	public class ExplicitLogicalRecord
	{
		private ComponentSet template = null;
		private List<ComponentObject> objects =
			new List<ComponentObject>();

		private LogicalFile logicalFile = null;

		/// <summary>
		/// Support for accessing an object by name.
		/// </summary>
		/// <param name="objectName">Object name for the Iflr.</param>
		/// <returns>ComponentObject that matches the supplied object name.</returns>
		public ComponentObject FindObject(OBNAME objectName)
		{
			ComponentObject result = null;
			foreach (ComponentObject obj in objects)
			{
				// The first object that matches Origin, Name and Copy is returned; null is
				// returned when none match.
				if (obj.Origin == objectName.Origin &&
					obj.Name == objectName.Name &&
					obj.Copy == objectName.Copy)
				{
					result = obj;
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Relates Logical Record to the Logical File it belongs to.
		/// </summary>
		public LogicalFile LogicalFile
		{
			get { return logicalFile; }
			set { logicalFile = value; }
		}

		/// <summary>
		/// Provides access to the data template associated with this
		/// Logical Record.
		/// </summary>
		public ComponentSet Template
		{
			get { return template; }
			set { template = value; }
		}

		/// <summary>
		/// Collection of objects that make up the Logical Record.
		/// </summary>
		public List<ComponentObject> Objects
		{
			get { return objects; }
		}
	}

	/// <summary>
	/// An indirectly formatted Logical Record. See RP66-V1, Section 3.2.3.4.
	/// </summary>
	[Serializable]
	public class IndirectLogicalRecord
	{
		private OBNAME objectName = new OBNAME();
		private UInt32 recordNum;
		private int firstSegment;
		private long dataStartPos;
		private List<LogicalUnitSegmentHeader> segments;

		/// <summary>
		/// Name associated with this Indirectly Formatted Logical Record.
		/// </summary>
		public OBNAME ObjectName
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A sequential number representing this Indirectly Formatted
		/// Logical Record in relation to others in the Logical File.
		/// </summary>
		public UInt32 RecordNum
		{
			get { return recordNum; }
			set { recordNum = value; }
		}

		/// <summary>
		/// Start of the first segment that holds the Logical Record.
		/// </summary>
		public int FirstSegment
		{
			get { return firstSegment; }
			set { firstSegment = value; }
		}

		/// <summary>
		/// Where in the file does the data start?
		/// </summary>
		public long DataStartPos
		{
			get { return dataStartPos; }
			set { dataStartPos = value; }
		}

		/// <summary>
		/// collection of LogicalUnitSegmentHeaders that make up this Indirectly
		/// Formatted Logical Record.
		/// </summary>
		public List<LogicalUnitSegmentHeader> Segments
		{
			get { return segments; }
			set { segments = value; }
		}
	}
}
