/*
 * Static helpers for DLIS values and objects. They convert a raw value, boxed as object, into a
 * string, double, int or DateTime according to its representation code, and give the fixed byte
 * size of a code. CreateInstance builds the typed wrapper for a parsed component from its segment
 * type and template type name, and SegmentTypeFromName maps a type name onto the same segment
 * grouping. GetDepthAndTimeFiles quick-parses each file and sorts it into a depth list or a time
 * list by its first logical file. IsNetworkPath decides from URI, DNS and drive checks whether a
 * path lies on another machine.
 */
using System;
using FENVITEC.IP.Units;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    public static class DLISUtils
    {
        public const double DLISNullValue = -999.25;

        /// <summary>
        /// Index unit text matched by IsDateTimeOrDaysUnit, compared ignoring case.
        /// </summary>
        public const string DaysIndexUnits = "Days";

        /// <summary>
        /// Looks the unit text up only within the catalogue's Time category, passing the TimeDate
        /// unit as the second argument to GetUnitFromString, and returns the Symbol of the unit it
        /// gets back.
        /// </summary>
        public static string UnitSymbolFromString(string units)
        {
            Unit unit = FENVITEC.IP.Units.UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Time).GetUnitFromString(units,
                FENVITEC.IP.Units.UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.TimeDate));
            return unit.Symbol;
        }

        /// <summary>
        /// Only DTIME values are converted; the representation code decides, not the runtime type
        /// of the value.
        /// </summary>
        public static DateTime ValueAsDateTime(RepresentationCode repCode, object value)
        {
            RepresentationCode repCode1 = repCode; 

            if (repCode1 == RepresentationCode.DTIME)
            {
                return System.Convert.ToDateTime(value);
            }
            // Every other code yields DateTime.MinValue whatever the value holds, so a non-date
            // code cannot be told apart from a stored minimum date.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Picks the conversion by representation code, not by the runtime type of the value, so a
        /// code that does not match the boxed value can make Convert throw.
        /// </summary>
        public static string ValueAsString(RepresentationCode repCode, object value)
        {
            switch (repCode)
            {
                case RepresentationCode.FDOUB1:
                case RepresentationCode.FDOUB2:
                case RepresentationCode.FDOUBL:
                case RepresentationCode.FSHORT:
                case RepresentationCode.FSING1:
                case RepresentationCode.FSING2:
                case RepresentationCode.FSINGL:
                case RepresentationCode.ISINGL:
                case RepresentationCode.VSINGL:
                case RepresentationCode.CSINGL:
                case RepresentationCode.CDOUBL:
                    // Floating and complex codes are formatted through double with the current
                    // culture, so 1.5 may come out as "1.5" or "1,5".
                    return System.Convert.ToDouble(value).ToString();
                case RepresentationCode.SSHORT:
                case RepresentationCode.SNORM:
                case RepresentationCode.SLONG:
                case RepresentationCode.USHORT:
                case RepresentationCode.UNORM:
                case RepresentationCode.ULONG:
                case RepresentationCode.UVARI:
                    // Integer codes go through Int32, so a boxed value above 2147483647, possible
                    // for ULONG, makes Convert.ToInt32 throw OverflowException.
                    return System.Convert.ToInt32(value).ToString();
                case RepresentationCode.OBNAME:
                    {
                        // Unboxing null to the OBNAME struct would throw, so a missing name is
                        // shown as the literal text "<null>".
                        if (value == null)
                            return "<null>";
                        OBNAME obName = (OBNAME)value;
                        return obName.ToString();
                    }
                case RepresentationCode.OBJREF:
                    {
                        if (value == null)
                            return "<null>";
                        OBJREF objRef = (OBJREF)value;
                        // Only the Name of the referenced object is shown; the Ident part of the
                        // reference is dropped.
                        return objRef.OBName.Name;
                    }
                default:
                    // Text, identifier, DTIME, units and any other code fall back to
                    // Convert.ToString, so a DTIME value is formatted with the current culture.
                    return System.Convert.ToString(value);
            }
        }
        
        /// <summary>
        /// Returns a double for any code: floating codes and ULONG convert directly, DTIME becomes
        /// an OLE Automation date, and the rest go through ValueAsInteger.
        /// </summary>
        public static double ValueAsDouble(RepresentationCode repCode, object value)
        {
            RepresentationCode repCode1 = repCode;
            switch (repCode1)
            {
                case RepresentationCode.FDOUB1:
                case RepresentationCode.FDOUB2:
                case RepresentationCode.FDOUBL:
                case RepresentationCode.FSHORT:
                case RepresentationCode.FSING1:
                case RepresentationCode.FSING2:
                case RepresentationCode.FSINGL:
                case RepresentationCode.ISINGL:
                case RepresentationCode.VSINGL:
                case RepresentationCode.CSINGL:
                case RepresentationCode.CDOUBL:
                    return System.Convert.ToDouble(value);
                // ULONG is converted here rather than falling through to ValueAsInteger, so values
                // above the Int32 range survive as doubles.
                case RepresentationCode.ULONG:
                    return System.Convert.ToDouble(value);
                case RepresentationCode.DTIME:
                    // An OLE Automation date counts whole days plus a fraction of a day, so a time
                    // of 06:00 adds 0.25 to the day count.
                    return System.Convert.ToDateTime(value).ToOADate();
                default:
                    // The remaining integer codes come back as whole numbers (SLONG 42 gives
                    // 42.0), while text, name and reference codes such as ASCII or OBNAME give 0.
                    return ValueAsInteger(repCode, value);
            }
        }

        /// <summary>
        /// Returns the value as Int32 only for integer representation codes.
        /// </summary>
        public static int ValueAsInteger(RepresentationCode repCode, object value)
        {
            RepresentationCode repCode1 = repCode;
            switch (repCode1)
            {
                case RepresentationCode.SSHORT:
                case RepresentationCode.SNORM:
                case RepresentationCode.SLONG:
                case RepresentationCode.USHORT:
                case RepresentationCode.UNORM:
                case RepresentationCode.ULONG:
                case RepresentationCode.UVARI:
                    // A ULONG above 2147483647 throws OverflowException here; ValueAsDouble avoids
                    // this for ULONG by converting it itself.
                    return System.Convert.ToInt32(value);

                default:
                    // Every non-integer code, floating codes included, gives 0, so 0 cannot be
                    // told apart from a stored zero.
                    return 0;
            }
        }

        /// <summary>
        /// Maps a representation code to the number of bytes this class assigns to it, for example
        /// 4 for FSINGL and 8 for FDOUBL or DTIME.
        /// </summary>
        public static uint SizeFromRepCode(RepresentationCode repCode)
        {
            switch (repCode)
            {
                case RepresentationCode.FSHORT:
                    return 2;
                case RepresentationCode.FSINGL:
                    return 4;
                case RepresentationCode.FSING1:
                    return 8;
                case RepresentationCode.FSING2:
                    return 12;
                case RepresentationCode.ISINGL:
                    return 4;
                case RepresentationCode.VSINGL:
                    return 4;
                case RepresentationCode.FDOUBL:
                    return 8;
                case RepresentationCode.FDOUB1:
                    return 16;
                case RepresentationCode.FDOUB2:
                    return 24;
                case RepresentationCode.CSINGL:
                    return 8;
                case RepresentationCode.CDOUBL:
                    return 16;
                case RepresentationCode.SSHORT:
                    return 1;
                case RepresentationCode.SNORM:
                    return 2;
                case RepresentationCode.SLONG:
                    return 4;
                case RepresentationCode.USHORT:
                    return 1;
                case RepresentationCode.UNORM:
                    return 2;
                case RepresentationCode.ULONG:
                    return 4;
                case RepresentationCode.UVARI:
                    return 2;
                // IDENT, ASCII, ORIGIN, OBNAME, OBJREF, ATTREF and UNITS all give 0, so no fixed
                // byte count is stated for them here.
                case RepresentationCode.IDENT:
                    return 0;
                case RepresentationCode.ASCII:
                    return 0;
                case RepresentationCode.DTIME:
                    return 8;
                case RepresentationCode.ORIGIN:
                    return 0;
                case RepresentationCode.OBNAME:
                    return 0;
                case RepresentationCode.OBJREF:
                    return 0;
                case RepresentationCode.ATTREF:
                    return 0;
                case RepresentationCode.STATUS:
                    return 1;
                case RepresentationCode.UNITS:
                    return 0;
                // NotSet and any code not listed also give 0.
                default :
                    return 0;
            }
        }

        /// <summary>
        /// Factory that wraps a parsed component in the class for its object type, chosen first by
        /// segment Type and then by the template's StrType.
        /// </summary>
        public static BaseIPObject CreateInstance(ComponentObject componentObject)
        {
            BaseIPObject obj = null;

            // A null component yields null rather than an exception.
            if (componentObject != null)
            {
                switch (componentObject.Type)
                {
                    case ExplicitLogicalRecordSegmentType.ChannelInformation:
                        obj = new Channel(componentObject, null);
                        break;
                    case ExplicitLogicalRecordSegmentType.CoordinateAxis:
                        obj = new Axis(componentObject);
                        break;
                    case ExplicitLogicalRecordSegmentType.FileHeader:
                        obj = new FileHeader(componentObject);
                        break;
                    case ExplicitLogicalRecordSegmentType.FrameData:
                        // StrType is compared exactly and case-sensitively, unlike
                        // SegmentTypeFromName, which upper-cases its input; Template must be
                        // non-null for every branch that reads it.
                        if (componentObject.Template.StrType == "FRAME")
                        {
                            obj = new Frame(componentObject);
                        }
                        else if (componentObject.Template.StrType == "PATH")
                        {
                            obj = new DataPath(componentObject);
                        }
                        // A known segment type whose StrType matches none of the branches leaves
                        // obj null, rather than falling back to BaseIPObject.
                        break;
                    case ExplicitLogicalRecordSegmentType.LongName:
                        obj = new FENVITEC.ExternalDB.DLIS.Reader.LongName(componentObject);
                        break;
                    case ExplicitLogicalRecordSegmentType.Origin:
                        if (componentObject.Template.StrType == "ORIGIN")
                        {
                            obj = new Origin(componentObject);
                        }
                        else if (componentObject.Template.StrType == "WELL-REFERENCE")
                        {
                            obj = new WellReferencePoint(componentObject);
                        }
                        break;
                    case ExplicitLogicalRecordSegmentType.StaticData:
                        if (componentObject.Template.StrType == "PARAMETER")
                        {
                            obj = new Parameter(componentObject);
                        }
                        else if (componentObject.Template.StrType == "ZONE")
                        {
                            obj = new Zone(componentObject);
                        }
                        else if (componentObject.Template.StrType == "EQUIPMENT")
                        {
                            obj = new Equipment(componentObject);
                        }
                        else if (componentObject.Template.StrType == "TOOL")
                        {
                            obj = new Tool(componentObject);
                        }
                        else if (componentObject.Template.StrType == "PROCESS")
                        {
                            obj = new Process(componentObject);
                        }
                        else if (componentObject.Template.StrType == "COMPUTATION")
                        {
                            // COMPUTATION objects share the Process wrapper with PROCESS objects.
                            obj = new Process(componentObject);
                        }
                        else if (componentObject.Template.StrType == "CALIBRATION-MEASUREMENT")
                        {
                            obj = new CalibrationMeasurement(componentObject);
                        }
                        else if (componentObject.Template.StrType == "CALIBRATION-COEFFICIENT")
                        {
                            obj = new CalibrationCoefficient(componentObject);
                        }
                        else if (componentObject.Template.StrType == "CALIBRATION")
                        {
                            obj = new Calibration(componentObject);
                        }
                        else if (componentObject.Template.StrType == "GROUP")
                        {
                            obj = new Group(componentObject);
                        }
                        else if (componentObject.Template.StrType == "SPLICE")
                        {
                            obj = new Splice(componentObject);
                        }
                        break;
                    case ExplicitLogicalRecordSegmentType.UnformattedDataIdentifier:
                        obj = new NoFormat(componentObject);
                        break;
                    case ExplicitLogicalRecordSegmentType.TextualData:
                        if (componentObject.Template.StrType == "MESSAGE")
                        {
                            obj = new Message(componentObject);
                        }
                        else if (componentObject.Template.StrType == "COMMENT")
                        {
                            obj = new Comment(componentObject);
                        }
                        break;
                    case ExplicitLogicalRecordSegmentType.UpdateData:
                        obj = new Update(componentObject);
                        break;
                    case ExplicitLogicalRecordSegmentType.Specification:
                        if (componentObject.Template.StrType == "CODE")
                        {
                            obj = new Code(componentObject);
                        }
                        else if (componentObject.Template.StrType == "ATTRIBUTE")
                        {
                            obj = new AttributeObject(componentObject);
                        }
                        else if (componentObject.Template.StrType == "OBJECT-TYPE")
                        {
                            obj = new ObjectType(componentObject);
                        }
                        else if (componentObject.Template.StrType == "UNIT-SYMBOL")
                        {
                            obj = new UnitSymbol(componentObject);
                        }
                        else if (componentObject.Template.StrType == "REPRESENTATION-CODE")
                        {
                            obj = new RepresentationCodeObject(componentObject);
                        }
                        else if (componentObject.Template.StrType == "EFLR")
                        {
                            obj = new EFLR(componentObject);
                        }
                        else if (componentObject.Template.StrType == "IFLR")
                        {
                            obj = new IFLR(componentObject);
                        }
                        else if (componentObject.Template.StrType == "SPECIFICATION")
                        {
                            obj = new SpecificationObject(componentObject);
                        }
                        break;
                    case ExplicitLogicalRecordSegmentType.Dictionary:
                        if (componentObject.Template.StrType == "LEXICON")
                        {
                            obj = new Lexicon(componentObject);
                        }
                        else if (componentObject.Template.StrType == "IDENTIFIER")
                        {
                            obj = new Identifier(componentObject);
                        }
                        else if (componentObject.Template.StrType == "OPTION")
                        {
                            obj = new Option(componentObject);
                        }
                        else if (componentObject.Template.StrType == "BASE-DICTIONARY")
                        {
                            obj = new BaseDictionary(componentObject);
                        }
                        break;
                    // Only a segment type missing from the cases above, such as NotSet, gets the
                    // generic BaseIPObject wrapper.
                    default:
                        obj = new BaseIPObject(componentObject);
                        break;
                }
            }
            return obj;
        }

        /// <summary>
        /// Maps an object type name to its segment type grouping, the same grouping CreateInstance
        /// switches on, so "well-reference" becomes "WELL-REFERENCE" and maps to Origin.
        /// </summary>
        public static ExplicitLogicalRecordSegmentType SegmentTypeFromName(string name)
        {
            // Upper-casing makes the match case-insensitive; a null name throws here.
            name = name.ToUpper();
            switch (name)
            {
                case "FILE-HEADER":
                    return ExplicitLogicalRecordSegmentType.FileHeader;
                case "ORIGIN":
                case "WELL-REFERENCE":
                    return ExplicitLogicalRecordSegmentType.Origin;
                case "AXIS":
                    return ExplicitLogicalRecordSegmentType.CoordinateAxis;
                case "CHANNEL":
                    return ExplicitLogicalRecordSegmentType.ChannelInformation;
                case "FRAME":
                case "PATH":
                    return ExplicitLogicalRecordSegmentType.FrameData;
                case "CALIBRATION":
                case "CALIBRATION-COEFFICIENT":
                case "CALIBRATION-MEASUREMENT":
                case "COMPUTATION":
                case "EQUIPMENT":
                case "GROUP":
                case "PARAMETER":
                case "PROCESS":
                case "SPLICE":
                case "TOOL":
                case "ZONE":
                    return ExplicitLogicalRecordSegmentType.StaticData;
                case "COMMENT":
                case "MESSAGE":
                    return ExplicitLogicalRecordSegmentType.TextualData;
                case "UPDATE":
                    return ExplicitLogicalRecordSegmentType.UpdateData;
                case "NO-FORMAT":
                    return ExplicitLogicalRecordSegmentType.UnformattedDataIdentifier;
                case "LONG-NAME":
                    return ExplicitLogicalRecordSegmentType.LongName;
                case "ATTRIBUTE":
                case "CODE":
                case "EFLR":
                case "IFLR":
                case "OBJECT-TYPE":
                case "REPRESENTATION-CODE":
                case "SPECIFICATION":
                case "UNIT-SYMBOL":
                    return ExplicitLogicalRecordSegmentType.Specification;
                case "BASE-DICTIONARY":
                case "IDENTIFIER":
                case "LEXICON":
                case "OPTION":
                    return ExplicitLogicalRecordSegmentType.Dictionary;
                default:
                    // Unrecognised names give NotSet, which CreateInstance turns into a plain
                    // BaseIPObject.
                    return ExplicitLogicalRecordSegmentType.NotSet;
            }
        }

        /// <summary>
        /// Fills depthFiles and timeFiles from fileList, keeping the input order; the copy
        /// callbacks are passed to each DlisFile that is opened.
        /// </summary>
        public static void GetDepthAndTimeFiles(System.Collections.Generic.List<string> fileList, 
                                                System.Collections.Generic.List<string> depthFiles, System.Collections.Generic.List<string> timeFiles,
                                                IP.ExternalDB.DLIS.Reader.NetworkCopyInitiated copyNotification,
                                                IP.ExternalDB.DLIS.Reader.NetworkCopyProgress copyProgress,
                                                IP.ExternalDB.DLIS.Reader.NetworkCopyCompleted copyComplete)
        {
            // Both output lists are emptied first, so results from an earlier call never mix in.
            depthFiles.Clear(); timeFiles.Clear();
            foreach (string fileName in fileList)
            {
                DlisFile dlisFile = new DlisFile(fileName, 0, null, copyNotification, copyProgress, copyComplete);
                // Only the quick parse runs, which is enough to read each file's logical file list
                // and WellType.
                dlisFile.QuickParse();
                // A file with no quick logical files, or whose first entry is null, goes into
                // neither list.
                if (dlisFile.QuickLogicalFiles.Count > 0)
                {
                    FENVITEC.IP.ExternalDB.DLIS.Reader.ILogicalFile logicalFile = dlisFile.QuickLogicalFiles[0];
                    if (logicalFile != null)
                    {
                        // Only the first logical file decides; any WellType other than Depth sends
                        // the file to timeFiles.
                        if (logicalFile.WellType == IP.ExternalDB.DLIS.Reader.WellType.Depth)
                        {
                            depthFiles.Add(fileName);
                        }
                        else
                        {
                            timeFiles.Add(fileName);
                        }
                    }
                }
            }
        }

        static bool isLocalHost(string hostName)
        {
            Uri uri = new Uri(hostName);
            // The argument must parse as a Uri, and DNS resolution failures propagate as
            // exceptions from Dns.GetHostAddresses.
            IPAddress[] hostIPs = Dns.GetHostAddresses(uri.Host);

            if (Array.FindIndex(hostIPs, IPAddress.IsLoopback) >= 0)
                return true;

            // Compares against the addresses registered for this machine's own host name, so a UNC
            // path using the machine name or one of its IPs counts as local.
            IPAddress[] localMachineIPs = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress localIP in localMachineIPs)
            {
                if (Array.Exists(hostIPs, address => address.Equals(localIP)))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A UNC path counts as network only when its host is not this machine; other paths count
        /// when their drive is a network drive, such as a mapped letter.
        /// </summary>
        public static bool IsNetworkPath(string fileName)
        {
            // The file name must be absolute, since constructing a Uri from a relative path throws
            // UriFormatException.
            if (new Uri(fileName).IsUnc)
            {
                if (isLocalHost(fileName))
                    return false;
                else
                    return true;
            }
            // DriveInfo uses the root of the path, so "Z:\logs\a.dlis" on a mapped Z: drive
            // reports DriveType.Network.
            DriveInfo driveInfo = new DriveInfo(fileName);
            return (driveInfo.DriveType == DriveType.Network);
        }

        /// <summary>
        /// True for "DateTime" or "Days" in any letter case, so "days" gives true, "hours" false,
        /// and null false.
        /// </summary>
        public static bool IsDateTimeOrDaysUnit(string unit)
        {
            return string.Equals(unit, "DateTime", StringComparison.InvariantCultureIgnoreCase) || 
                   string.Equals(unit, DaysIndexUnits, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
