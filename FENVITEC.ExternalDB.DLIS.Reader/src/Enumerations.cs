using System;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    /// <summary>
    /// Numbering from 0 follows the order of the members below; NotSet is 255 so it falls outside
    /// that range. Do not reorder them.
    /// </summary>
    public enum ExplicitLogicalRecordSegmentType
    {
        NotSet = 255,
        FileHeader = 0,
        Origin,
        CoordinateAxis,
        ChannelInformation,
        FrameData,
        StaticData,
        TextualData,
        UpdateData,
        UnformattedDataIdentifier,
        LongName,
        Specification,
        Dictionary
    }
    /// <summary>
    /// EndofData is fixed at 127, apart from the sequential values.
    /// </summary>
    public enum IndirectLogicalRecordSegmentType
    {
        NotSet = 255,
        FrameData = 0,
        UnformattedData,
        EndofData = 127
    }
    /// <summary>
    /// All possible DLIS representation codes
    /// </summary>
    public enum RepresentationCode
	{
        /// <summary>
        /// NotSet takes 0, so FSHORT is 1 and every later code is one higher; the order must not
        /// change, because each member's number depends on its position.
        /// </summary>
        NotSet = 0,
        /// <summary>
        /// 16 bit number. Equals -15.25
        /// </summary>
		FSHORT,
        /// <summary>
        /// 32 bit number. Equals 6.25
        /// </summary>
		FSINGL,
        /// <summary>
        /// Equals 7.0
        /// </summary>
		FSING1,
        /// <summary>
        /// Equals 4.0; a sort of complex number actually with four parameterings
        /// </summary>
		FSING2,
        /// <summary>
        /// Equals 7.125; inverse significant digits
        /// </summary>
		ISINGL,
        /// <summary>
        /// Variable precision
        /// </summary>
        VSINGL,
        /// <summary>
        /// Double significance; equals 7.25
        /// </summary>
        FDOUBL,
        /// <summary>
        /// triple significance
        /// </summary>
		FDOUB1,
        /// <summary>
        /// 192 bit significance
        /// </summary>
		FDOUB2,
        /// <summary>
        /// Complex number
        /// </summary>
		CSINGL,
        /// <summary>
        /// Double complex
        /// </summary>
		CDOUBL,
        SSHORT,
        SNORM,
        SLONG,
        USHORT,
        UNORM,
        ULONG,
        UVARI,
        IDENT,
        ASCII,
        DTIME,
        ORIGIN,
        OBNAME,
        OBJREF,
        ATTREF,
        STATUS,
        UNITS,
        /// <summary>The name the import wizard (029) gives text channels.</summary>
        UTF_8 = ASCII
    }

    /// <summary>
    /// Role values sit in the top three bits of a byte (value &lt;&lt; 5, with 7 &lt;&lt; 5 = 224),
    /// which leaves the low five bits free for other flags.
    /// </summary>
    public enum ComponentType
    {
        /// <summary>
        /// Attribute may or may not be present; if present, its value is specified explicitly
        /// </summary>
        AbsentAttribute = 0,
        /// <summary>
        /// Value of attribute may either be explicitly given, or assumed from the default specified for the object
        /// </summary>
        Attribute = 1 << 5,
        /// <summary>
        /// Attribute has one specified value for the entire object
        /// </summary>
        InvariantAttribute = 2 << 5,
        /// <summary>
        /// Marks the start of an object inside a set.
        /// </summary>
        Object = 3 << 5,
        /// <summary>
        /// Reserved for future standardization
        /// </summary>
        Reserved = 4 << 5,
		/// <summary>
		/// Grabs a group of related Attribute components
		/// </summary>
		RedundantSet = 5 << 5,
		/// <summary>
		/// Permits multiple domains of attributes for an object
		/// </summary>
		ReplacementSet = 6 << 5,
		/// <summary>
		/// identifies subsets of attributes for a defined object
        /// </summary>
        Set = 7 << 5
    }
}
