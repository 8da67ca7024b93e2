/*
 * Stores the shared data of an image pick: identity, type and display name, depths, quality,
 * interpreters, container links and extra typed fields. It also maps pick types to labels and
 * sorts them into natural and induced fracture groups. GetField and SetField send a few fields to
 * their own members and keep all other fields in a Fields dictionary that is created on demand;
 * that dictionary also holds the DipCreatedUsingCorrectMaths and BreakoutCreatedWithCorrectLogic
 * flags. Repair helpers read hole deviation azimuth and angle from a tool's curves at a pick's
 * depth. They rotate stored dips through an apparent form with DipOrientator, and subclasses drive
 * them through FixBadTrueDips and FixBreakoutToCorrectLogic. Many members depend on the owning
 * ImagePickSet, which holds the interpreter name list indexed by the stored user bytes and gates
 * update events; Clone detaches it while copying.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.Measurements;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using FENVITEC.IP.ImageAnalysis.ImageAnalMathRoutines;
using FENVITEC.IP.Services;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Interfaces;

namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary>
    /// Marked serializable because Clone copies instances with BinaryFormatter, so every field type
    /// reachable from a pick must be serializable as well; the owning pick set is detached during
    /// that copy.
    /// </summary>
    [Serializable]
    public abstract class PickBase
    {
        #region const

        /// <summary>Distance to fix breakouts (artificially create breakouts) from. Cannot be found from curves.</summary>
        public const double FixedAngleDegrees = 85.0;

        /// <summary>
        /// Inclusive bounds that the Quality setter checks after rounding the value to
        /// QualityRoundDecimalPlaces.
        /// </summary>
        public const double QualityMin = 0.0;
        public const double QualityMax = 1.0;
        public const double GoodPickQualityCeiling = 0.666; // YellowLow < * <= GoodPickQualityCeiling
        public const double AveragePickQualityCeiling = 0.333; // RedLow < * <= AveragePickQualityCeiling
        /// <summary>
        /// With one decimal place the Quality setter turns 0.66 into 0.7 and 1.04 into 1.0 before
        /// the range test.
        /// </summary>
        public const int QualityRoundDecimalPlaces = 1;
        public const double QualityDefault = 0.0;

        /// <summary>
        /// FixBadTrueDip uses this as the apparent angle for TrueDipFixType.TrueAzimuthZeroAngle,
        /// which is the mode FixBadRelativeLocationTrueDip uses to rebuild trace points.
        /// </summary>
        public const double ZeroPickAngle = 0.001; // a value used to represent zero true dip since a value of zero could create mathematical / convention issues

        /// <summary>
        /// Thresholds in degrees for IsTrueDipChangeSignificant; a change equal to or above either
        /// one counts as significant.
        /// </summary>
        private const double significantAzimuthChange = 10.0;
        private const double significantAngleChange = 5.0;

        #endregion

        #region static

        /// <summary>
        /// Unit lookups made once in the static constructor; metres is the unit of the depth
        /// scalars created on demand, and degrees is shared with subclasses for reading and writing
        /// angles.
        /// </summary>
        private static FENVITEC.IP.Units.UnitCategory length;
        /// <summary>
        /// Classification lists filled once in the static constructor; fractureTypes is the union
        /// of the natural and induced lists and backs IsFractureType.
        /// </summary>
        private static List<DataTypes> naturalFractureTypes;
        private static List<DataTypes> inducedFractureTypes;
        private static List<DataTypes> fractureTypes;
        private static FENVITEC.IP.Units.Unit metres;
        protected static FENVITEC.IP.Units.Unit degrees;

        #endregion

        #region member vars

        /// <summary>
        /// Each new pick gets a fresh GUID; Clone(false) replaces it on the copy, so only a full
        /// clone shares identity with its source.
        /// </summary>
        private Guid id = Guid.NewGuid();
        /// <summary>
        /// Zero means no readable number has been drawn yet; ReadableID asks the pick set for the
        /// next number the first time it is read while the pick is attached.
        /// </summary>
        private uint readableIdBase = 0;

        private DataTypes type;
        /// <summary>
        /// Display name that TypeAsString() prefers over the type label when not empty; the
        /// constructor seeds it from the type's label.
        /// </summary>
        private string name = "";

        private bool userDefined;

        /// <summary>
        /// pickset that this data type is stored in
        /// </summary>
        private ImagePickSet pickSet;

        /// <summary>
        /// Both timestamps start at construction time; PublishUpdatedEvent later moves
        /// lastModifiedTime forward.
        /// </summary>
        private System.DateTime time = System.DateTime.Now;
        private System.DateTime lastModifiedTime = System.DateTime.Now; // should only be updated when this class sends a modified event

        /// <summary>
        /// Indexes into the pick set's Interpreters list, written by AddUser and resolved by
        /// FindUser; they hold 0 when the name was assigned while no pick set was attached.
        /// </summary>
        private byte createdUserID;
        private byte modifiedUserID;

        /// <summary>
        /// Write-once through CreatedBy: replaced only while it still holds DataTypeSource.Unknown.
        /// </summary>
        private DataTypeSource createdBy;

        /// <summary>
        /// Created in metres on first read by their properties; Thickness reads the raw top and
        /// bottom fields, so it never creates them.
        /// </summary>
        private Scalar nominalDepth;
        private Scalar topDepth;
        private Scalar bottomDepth;

        /// <summary>
        /// Null means no quality was given; values set through the Quality property are rounded and
        /// lie in the range 0 to 1.
        /// </summary>
        private float? quality = null;
        private List<Guid> containerIDs; // empty list if container is the well

        /// <summary>
        /// Null stands for no value; GetField reports null as an empty string, and SetField turns
        /// an empty string back into null. The description field works the same way.
        /// </summary>
        private string lithology;
        private string description;

        /// <summary>
        /// Stored as an int rather than a flag; the constructor starts it at 0.
        /// </summary>
        private int isCriticallyStressed;
        private bool isApparentAperturePick;
        private bool isPartofApparentAperture;

        /// <summary>
        /// -999 is both the initial value and what Terzaghi_Correction_Factor returns whenever the
        /// validity flag is false; the constructor and the property setter both mark the stored
        /// value valid.
        /// </summary>
        private double terzaghi_correction_factor = -999;
        private bool terzaghi_Correction_factor_isvalid;

        private string imageToolSourceName = "";

        /// <summary>
        /// Holds every field that GetField and SetField do not map to a dedicated member; it stays
        /// null until the Fields property first creates it.
        /// </summary>
        private Dictionary<FieldType, FieldBase> fields;

        #endregion

        #region constructor

        /// <summary>
        /// The pick set is stored first because the Interpreter and LastModifiedBy setters below
        /// call AddUser, which registers the user name in that set; with no set, both user indexes
        /// stay 0.
        /// </summary>
        public PickBase(DataTypes type, ImagePickSet pickSet)
        {
            this.pickSet = pickSet; // may be null during serialization, but should be set afterwards

            this.type = type;
            name = TypeAsString( type );
            // Environment.UserName is the account name of the current process, and the same name
            // is recorded as last modifier, so a new pick starts out created and modified by one
            // user.
            this.Interpreter = Environment.UserName.ToString(); // initdef to this username;
            this.LastModifiedBy = Interpreter;

            // Lithology and description defaults come from the set's settings for new picks;
            // without a set, both stay null.
            if (pickSet != null)
            {
                this.Lithology = pickSet.LithologyForNewPicks;
                this.Description = pickSet.DescriptionForNewPicks;
            }

            this.IsCriticallyStressed = 0;

            terzaghi_correction_factor = -999;
            this.terzaghi_Correction_factor_isvalid = true; // this is new way, older ones check for bad value

            this.imageToolSourceName = "";

            // Both flag setters go through GetField and SetField, so they leave explicit true
            // entries in Fields; as a result FixTrueDipToCorrectMaths returns false for picks
            // built here without touching their dips.
            DipCreatedUsingCorrectMaths = true;
            BreakoutCreatedWithCorrectLogic = true;
        }

        #endregion

        #region static constructor

        /// <summary>
        /// Runs once before the class is first used; the static list properties return these list
        /// instances directly, so every caller shares them.
        /// </summary>
        static PickBase()
        {
            length = FENVITEC.IP.Units.UnitCatalogue.GetCategory( FENVITEC.IP.Units.UnitCatalogue.UnitCategories.Length );
            metres = FENVITEC.IP.Units.UnitCatalogue.GetUnit( FENVITEC.IP.Units.UnitCatalogue.UnitTypes.metres );
            degrees = FENVITEC.IP.Units.UnitCatalogue.GetUnit(FENVITEC.IP.Units.UnitCatalogue.UnitTypes.degrees);

            naturalFractureTypes = new List<DataTypes>();
            inducedFractureTypes = new List<DataTypes>();
            fractureTypes = new List<DataTypes>();

            naturalFractureTypes.Add( DataTypes.Fracture );
            naturalFractureTypes.Add( DataTypes.MixedModeFracture );
            naturalFractureTypes.Add( DataTypes.ClosedFracture );
            naturalFractureTypes.Add( DataTypes.OpenFracture );
            naturalFractureTypes.Add( DataTypes.TensionGash );
            naturalFractureTypes.Add( DataTypes.Joint );
            naturalFractureTypes.Add( DataTypes.PinnateJoint );
            naturalFractureTypes.Add( DataTypes.ContainedJoint );
            naturalFractureTypes.Add( DataTypes.FaultPlane );
            naturalFractureTypes.Add( DataTypes.NormalFault );
            naturalFractureTypes.Add( DataTypes.ReverseFault );
            naturalFractureTypes.Add( DataTypes.PolyphaseSlip );
            naturalFractureTypes.Add( DataTypes.FaultDamageZone );
            naturalFractureTypes.Add( DataTypes.Stylolite );
            naturalFractureTypes.Add( DataTypes.Slickolite );
            naturalFractureTypes.Add( DataTypes.DeformationBand );
            naturalFractureTypes.Add( DataTypes.PolyphaseFracture );

            inducedFractureTypes.Add( DataTypes.DrillingInducedFracture );
            inducedFractureTypes.Add( DataTypes.DrillingEnhancedFracture );
            inducedFractureTypes.Add( DataTypes.PetalFracture );

            // Natural types come first, then induced types, so FractureTypes keeps that order.
            fractureTypes.AddRange( naturalFractureTypes );
            fractureTypes.AddRange( inducedFractureTypes );
        }

        #endregion

        #region abstract methods

        /// <summary>
        /// Each pick kind supplies its own rotation: one overload shifts by an angle offset, the
        /// other also receives the old and new tool.
        /// </summary>
        public abstract void Rotate(Angle offset);

        public abstract void Rotate(ITool oldTool, ITool newTool, Angle offset);

        /// <summary>
        /// Each subclass repairs its own stored true dips from the well's magnetic declination,
        /// hole azimuth and hole angle in degrees; FixTrueDipToCorrectMaths returns the subclass
        /// result unchanged.
        /// </summary>
        protected abstract bool FixBadTrueDips(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees);

        #endregion

        #region regular methods (mostly public)

        /// <summary>
        /// Quality, Lithology and Description are returned as new wrappers built on each call, so
        /// editing a returned wrapper changes nothing until it is passed to SetField; the
        /// ContainerIDs wrapper is handed the containerIDs list reference itself.
        /// </summary>
        public virtual FieldBase GetField(FieldType field)
        {
            switch (field)
            {
                case FieldType.Quality:
                    FieldValue<float> qualityField = new FieldValue<float>();
                    // With no quality, Value is simply left unset on the new wrapper.
                    if (quality != null)
                    {
                        qualityField.Value = (float)quality;
                    }

                    return qualityField;
                case FieldType.ContainerIDs:
                    FieldValueList<Guid> idList = new FieldValueList<Guid>();
                    idList.Values = containerIDs;

                    return idList;
                case FieldType.Lithology:
                    FieldValue<string> lithologyField = new FieldValue<string>();
                    if (lithology != null)
                    {
                        lithologyField.Value = lithology;
                    }
                    else
                    {
                        lithologyField.Value = "";
                    }

                    return lithologyField;

                case FieldType.Description:
                    FieldValue<string> descriptionField = new FieldValue<string>();
                    if (description != null)
                    {
                        descriptionField.Value = description;
                    }
                    else
                    {
                        descriptionField.Value = "";
                    }

                    return descriptionField;

                default:
                    // Stored fields are returned by reference, so edits to them take effect on the
                    // pick at once.
                    if (Fields.ContainsKey(field))
                    {
                        return Fields[field];
                    }

                    // The factory result is not added to Fields, so a field read before any
                    // SetField is recreated on every call.
                    return FieldFactory.Instance.CreateField(field);
            }
        }

        /// <summary>
        /// Mirrors GetField: Quality, Lithology and Description go to their own members, while
        /// other fields are added, replaced or, for a null value, removed from the dictionary.
        /// </summary>
        public virtual void SetField(FieldType field, FieldBase value)
        {
            switch (field)
            {
                case FieldType.Quality:
                    // The value is stored as given; the rounding and range check of the Quality
                    // property do not run on this path.
                    quality = (value as FieldValue<float>).Value;

                    break;
                case FieldType.Lithology:
                    string lithologyValue = (value as FieldValue<string>).Value;
                    // An empty string clears the member to null, matching GetField, which turns
                    // null back into an empty string.
                    if (lithologyValue == "")
                    {
                        lithology = null;
                    }
                    else
                    {
                        lithology = lithologyValue;
                    }

                    break;

                case FieldType.Description:
                    string descriptionValue = (value as FieldValue<string>).Value;
                    if (descriptionValue == "")
                    {
                        description = null;
                    }
                    else
                    {
                        description = descriptionValue;
                    }

                    break;

                default:
                    // A null value means delete: the key is removed if present, so a later
                    // GetField falls back to FieldFactory.
                    if (value != null)
                    {
                        if (Fields.ContainsKey(field))
                        {
                            Fields[field] = value;
                        }
                        else
                        {
                            Fields.Add(field, value);
                        }
                    }
                    else
                    {
                        // remove the key value pair if it exists
                        if (fields.ContainsKey(field))
                        {
                            fields.Remove(field);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Deep copies the pick by serializing it to memory and reading it back. The pick set is
        /// detached first so the whole set is not serialized along with the pick, and the finally
        /// block reattaches it even if serialization throws; the copy itself therefore has no pick
        /// set. With full false the copy gets a new ID; with true it keeps the source's ID.
        /// </summary>
        public PickBase Clone(bool full)
        {
            ImagePickSet tempPickSet = this.PickSet;
            this.PickSet = null;
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    formatter.Serialize(memoryStream, this);
                    // Rewind so Deserialize reads from the start of what was just written.
                    memoryStream.Position = 0;
                    PickBase retval = formatter.Deserialize(memoryStream) as PickBase;
                    if (!full)
                    {
                        // reset id to new guid
                        retval.id = Guid.NewGuid();
                    }
                    return retval;
                }
            }
            finally
            {
                this.PickSet = tempPickSet;
            }
        }

        /// <summary>
        /// Maps each listed source to a display label; any value not listed returns an empty
        /// string.
        /// </summary>
        public static string GetDisplayStringForSource( DataTypeSource source )
        {
            string retval = "";

            switch( source )
            {
                case DataTypeSource.Unknown:
                    retval = "Unknown";
                    break;
                case DataTypeSource.ElectricalImage:
                    retval = "Electrical Image";
                    break;
                case DataTypeSource.AcousticImage:
                    retval = "Acoustic Image";
                    break;
                case DataTypeSource.LWDImage:
                    retval = "LWD Image";
                    break;
                case DataTypeSource.ElectricalImageAutoDip:
                    retval = "Electrical Image Auto Dip";
                    break;
                case DataTypeSource.AcousticImageAutoDip:
                    retval = "Acoustic Image Auto Dip";
                    break;
                case DataTypeSource.LWDImageAutoDip:
                    retval = "LWD Image Auto Dip";
                    break;
                case DataTypeSource.ImportedFromGrid:
                    retval = "Imported from Grid";
                    break;
                case DataTypeSource.ImportedFromCurves:
                    retval = "Imported From Curves";
                    break;
            }

            return retval;
        }

        /// <summary>
        /// Falls back in order: the pick's own Name, then the label for its type, then the enum
        /// member name, so a renamed pick shows its custom name.
        /// </summary>
        public string TypeAsString()
        {
            string retval = Name;
            if( retval == "" )
            {
                retval = TypeAsString( type );
            }
            if( retval == "" )
            {
                retval = type.ToString();
            }
            return retval;
        }

        /// <summary>
        /// Labels for enum members whose names need spaces; every other member falls through to its
        /// plain enum name.
        /// </summary>
        public static string TypeAsString( DataTypes dataType )
        {
            switch( dataType )
            {
                case DataTypes.BedBoundary:
                    return "Bed Boundary";
                case DataTypes.PinnateJoint:
                    return "Pinnate Joint";
                case DataTypes.ContainedJoint:
                    return "Contained Joint";
                case DataTypes.FaultPlane:
                    return "Fault Plane";
                case DataTypes.PolyphaseSlip:
                    return "Polyphase Slip";
                case DataTypes.FaultDamageZone:
                    return "Fault Damage Zone";
                case DataTypes.DeformationBand:
                    return "Deformation Band";
                case DataTypes.MixedModeFracture:
                    return "Mixed Mode Fracture";
                case DataTypes.PolyphaseFracture:
                    return "Polyphase Fracture";
                case DataTypes.Breakout:
                    return "Breakout";
                case DataTypes.BreakoutVector:
                    return "Breakout Vector";
                case DataTypes.BreakoutAxis:
                    return "Breakout Axis";
                case DataTypes.TensileFracture:
                    return "Tensile Feature";
                case DataTypes.DrillingInducedFracture:
                    return "Drilling Induced Fracture";
                case DataTypes.PetalFracture:
                    return "Petal Fracture";
                case DataTypes.KeySeat:
                    return "Key Seat";
                case DataTypes.TectonicStrain:
                    return "Tectonic Strain";
                case DataTypes.InducedStrain:
                    return "Induced Strain";
                case DataTypes.UnknownPlanarFeature:
                    return "Unknown Planar Feature";
                case DataTypes.UnknownFeature:
                    return "Unknown Feature";
                case DataTypes.ErosionSurface:
                    return "Erosion Surface";
                case DataTypes.BoundingSurface:
                    return "Bounding Surface";
                case DataTypes.ScourSurface:
                    return "Scour Surface";
                case DataTypes.LithologyBoundary:
                    return "Lithology Boundary";
                case DataTypes.HighAngleCrossbed:
                    return "High Angle Crossbed";
                case DataTypes.LowAngleCrossbed:
                    return "Low Angle Crossbed";
                case DataTypes.PlanarBedding:
                    return "Planar Bedding";
                case DataTypes.DeformedBedding:
                    return "Deformed Bedding";
                case DataTypes.SlumpedBedding:
                    return "Slumped Bedding";
                case DataTypes.SlumpAxialPlane:
                    return "Slump Axial Plane";
                case DataTypes.DetachmentSurface:
                    return "Detachment Surface";
                case DataTypes.Injectite:
                    return "Injectite";
                case DataTypes.ClosedFracture:
                    return "Closed Fracture";
                case DataTypes.OpenFracture:
                    return "Open Fracture";
                case DataTypes.TensionGash:
                    return "Tension Gash";
                case DataTypes.NormalFault:
                    return "Normal Fault";
                case DataTypes.ReverseFault:
                    return "Reverse Fault";
                case DataTypes.DrillingEnhancedFracture:
                    return "Drilling Enhanced Fracture";
                case DataTypes.ComputedDip:
                    return "Computed Dip";
                case DataTypes.MeanDip:
                    return "Mean Dip";
                case DataTypes.TensileFeature:
                    return "Tensile Fracture";
                default:
                    return dataType.ToString();
            }
        }

        /// <summary>
        /// Shortcut for true orientation with no tool or iterator; in this base class that only
        /// asks the pick set to repair bad picks and then returns an empty list.
        /// </summary>
        public List<DipInformation> GetDipInformation()
        {
            return GetDipInformation(null, null, DipOrientator.Orientation.True);
        }

        /// <summary>
        /// Returns a List<DipInformation> (previously (ie currently) unit_dip class) 
        /// for base classes.
        /// This method will be overridden for children classes.
        /// This method does not take tool or curveset into account since the measurements are stored
        /// internally in the pick and no rotation or conversion is required. </summary>
        public virtual List<DipInformation> GetDipInformation(ITool tool, ICurveDataIterator iterator, DipOrientator.Orientation orientation)
        {
            // Requires an attached pick set, which is asked to fix bad picks before any dip is
            // read; subclasses that override this return their real dips.
            PickSet.FixBadPicks(tool, iterator);
            return new List<DipInformation>();
        }

        /// <summary>Rotates dip information into the specified orientation and stores it internally.</summary>
        protected List<DipInformation> RotateDipInformation(List<DipInformation> dips, ITool tool, ICurveDataIterator iterator, DipOrientator.Orientation newOrientation)
        {
            // Derotated is the only target orientation allowed without a tool and an iterator; any
            // other target with either one null throws ArgumentException before any dip is
            // touched.
            if( newOrientation != DipOrientator.Orientation.Derotated )
            {
                if(tool == null || iterator == null)
                {
                    throw new ArgumentException("Cannot rotate dip information unless an ITool and an ICurveDataIterator are supplied.");
                }
            }

            List<DipInformation> retval = new List<DipInformation>();
            // Dip depths are read in the unit of the well's default depth curve, and that value is
            // what ConvertDip receives.
            FENVITEC.IP.Units.Unit wellDepthUnit = this.PickSet.Well.DefaultCurveSet.DepthCurve.MeasurementUnit;
            FENVITEC.IP.Units.Unit degreesUnit = FENVITEC.IP.Units.UnitCatalogue.GetUnit( FENVITEC.IP.Units.UnitCatalogue.UnitTypes.degrees );
            foreach (DipInformation di in dips)
            {
                double az = di.Orientation.Azimuth.GetValue( degreesUnit );
                double angle = di.Orientation.Angle.GetValue( degreesUnit );

                // Dips whose azimuth or angle is NaN are dropped, so the result can be shorter
                // than the input.
                if (!Double.IsNaN(angle) && !Double.IsNaN(az))
                {
                    // Dips already in the target orientation are passed through as the same
                    // object; only the others are converted and rewrapped with the new azimuth,
                    // angle and orientation.
                    if (di.RotationOrientation != newOrientation)
                    {
                        double depth = di.Depth.GetValue(wellDepthUnit);
                        ReOrientedDip newDip = DipOrientator.ConvertDip(this.PickSet.Well, tool, this.PickSet, this, iterator, di.RotationOrientation, newOrientation, depth, az, angle);
                        DipInformation newDipInfo = new DipInformation(di, newDip.Azimuth, newDip.Angle, newOrientation);
                        retval.Add(newDipInfo);
                    }
                    else
                    {
                        retval.Add(di);
                    }
                }
            }
            return retval;
        }

        /// <summary>Returns a list of pick types that are compatible with GetDipInformation().</summary>
        public static List<DataTypes> GetDipCompatibleTypes()
        {
            // Starts from the single-surface list and adds the types that can carry more than one
            // dip; each call builds new lists, so callers may change the result freely.
            List<DataTypes> retval = GetSingleSurfaceDipCompatibleTypes();

            // these types can have more than one dip
            retval.Add(DataTypes.Bed);
            retval.Add(DataTypes.FaultDamageZone);

            return retval;
        }

        /// <summary>Returns a list of pick types that only have one dip (such as natural fractures), and 
        /// are compatible with GetDipInformation().</summary>
        public static List<DataTypes> GetSingleSurfaceDipCompatibleTypes()
        {
            // A new list on every call; besides fracture and bedding types it includes breakout
            // axis and vector types and object types such as Vug and Clast.
            List<DataTypes> retval = new List<DataTypes>();

            // these types can be cast to an ImagePick
            retval.Add(DataTypes.Surface);
            retval.Add(DataTypes.BedBoundary);
            retval.Add(DataTypes.Unconformity);

            retval.Add(DataTypes.Fracture);
            retval.Add(DataTypes.Joint);
            retval.Add(DataTypes.ContainedJoint);
            retval.Add(DataTypes.PinnateJoint);
            retval.Add(DataTypes.FaultPlane);
            retval.Add(DataTypes.Stylolite);
            retval.Add(DataTypes.Slickolite);
            retval.Add(DataTypes.DeformationBand);
            retval.Add(DataTypes.MixedModeFracture);
            retval.Add(DataTypes.PolyphaseSlip);
            retval.Add(DataTypes.PetalFracture);
            retval.Add(DataTypes.DrillingInducedFracture);
            retval.Add(DataTypes.UnknownPlanarFeature);

            retval.Add(DataTypes.Unclassified);
            retval.Add(DataTypes.Bedding);
            retval.Add(DataTypes.ErosionSurface);
            retval.Add(DataTypes.BoundingSurface);
            retval.Add(DataTypes.ScourSurface);
            retval.Add(DataTypes.LithologyBoundary);
            retval.Add(DataTypes.LowAngleCrossbed);
            retval.Add(DataTypes.HighAngleCrossbed);
            retval.Add(DataTypes.PlanarBedding);
            retval.Add(DataTypes.AutoDip);
            retval.Add(DataTypes.ComputedDip);
            retval.Add(DataTypes.MeanDip);
            retval.Add(DataTypes.DeformedBedding);
            retval.Add(DataTypes.SlumpedBedding);
            retval.Add(DataTypes.SlumpAxialPlane);
            retval.Add(DataTypes.DetachmentSurface);
            retval.Add(DataTypes.Injectite);
            retval.Add(DataTypes.ClosedFracture);
            retval.Add(DataTypes.OpenFracture);
            retval.Add(DataTypes.TensionGash);
            retval.Add(DataTypes.NormalFault);
            retval.Add(DataTypes.ReverseFault);
            retval.Add(DataTypes.DrillingEnhancedFracture);
            retval.Add(DataTypes.BreakoutAxis);
            retval.Add(DataTypes.BreakoutVector);
            retval.Add(DataTypes.Hole);
            retval.Add(DataTypes.Vug);
            retval.Add(DataTypes.Clast);
            retval.Add(DataTypes.Fossil);
            retval.Add(DataTypes.Crystal);
            retval.Add(DataTypes.UnknownFeature);
            retval.Add(DataTypes.TensileFracture);
            retval.Add(DataTypes.TensileFeature);

            return retval;
        }

        /// <summary>
        /// Changes type and name together without publishing an update; the fracture classification
        /// properties follow the new type at once because they check the lists on each read.
        /// </summary>
        public void SetType(DataTypes dataType, string name)
        {
            this.type = dataType;
            this.name = name;
        }

        /// <summary>Returns a list of pick IDs that this pick is truncated by if this pick is in the top half of the well.</summary>
        public virtual List<Guid> GetUpholeTruncationIDs()
        {
            // Base picks report null, not an empty list, unless a subclass overrides this.
            return null;
        }

        /// <summary>Returns a list of pick IDs that this pick is truncated by if this pick is in the bottom half of the well.</summary>
        public virtual List<Guid> GetDownholeTruncationIDs()
        {
            return null;
        }

        /// <summary>
        /// Stamps the current user and time as the last change, then announces the change through
        /// the event aggregator. The event is skipped when the pick has no set or the set is in the
        /// middle of an update, but the stamps are still written.
        /// </summary>
        public void PublishUpdatedEvent()
        {
            LastModifiedBy = Environment.UserName.ToString();
            lastModifiedTime = DateTime.Now;

            if( pickSet != null && !pickSet.DataTypes.UpdateInProgress )
            {
                // The event arguments carry both the set and this pick.
                ServiceContainer.Instance.GetService<FENVITEC.IP.API.Services.IEventAggregator>().GetEvent<PickSetItemUpdatedEvent>().Publish(new PickSetItemArgs(this.pickSet, this));
            }
        }

        /// <summary>
        /// One-time repair of dips stored with the older maths. It moves the iterator to the pick's
        /// nominal depth and reads hole azimuth and angle in degrees. Only when both are present
        /// does it mark the pick fixed and call the subclass's FixBadTrueDips. When either curve
        /// value is missing, it returns false and leaves the flag unset, so a later call tries
        /// again.
        /// </summary>
        internal bool FixTrueDipToCorrectMaths(API.IWell well, ITool tool, ICurveDataIterator iterator, FENVITEC.IP.Units.Unit wellDepthUnit, FENVITEC.IP.Units.UnitCategory angleCategory)
        {
            if (!DipCreatedUsingCorrectMaths)
            {
                // The tool is fixed up against the well before its hole deviation curves are read.
                tool.Fixup(well);
                // Reading at the nominal depth means the hole deviation used is the one at the
                // pick's reference depth.
                iterator.MoveToDepth(this.NominalDepth.GetValue(wellDepthUnit), true);

                double wellAzimuth = GetWellAngleFromCurveInDegrees(iterator, tool.HoleDeviationAzimuth.Curve, angleCategory, degrees);
                double wellAngle = GetWellAngleFromCurveInDegrees(iterator, tool.HoleDeviationAngle.Curve, angleCategory, degrees);

                if (!double.IsNaN(wellAzimuth) && !double.IsNaN(wellAngle))
                {
                    DipCreatedUsingCorrectMaths = true;

                    double magneticDeclination = tool.GetMagneticDeclination().GetValue( degrees );

                    return FixBadTrueDips(magneticDeclination, wellAzimuth, wellAngle);
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the iterator's current value for the curve and converts it from the curve's own
        /// unit to the requested unit; -999 is treated as no value and yields NaN, which callers
        /// test with double.IsNaN.
        /// </summary>
        protected double GetWellAngleFromCurveInDegrees(ICurveDataIterator iterator, ICurve curve, FENVITEC.IP.Units.UnitCategory angleCategory, FENVITEC.IP.Units.Unit degrees)
        {
            double value = iterator.ValueByCurve[curve];
            if (value != -999)
            {
                // The curve's unit string selects the source unit for the conversion.
                Angle angle = new Angle(value, angleCategory.GetUnitFromString(curve.Units));
                return angle.GetValue(degrees);
            }
            return Double.NaN;
        }

        /// <summary>
        /// Overload for the default case, TrueDipFixType.Other, where the apparent dip is
        /// recomputed from the stored true dip with the older conversion.
        /// </summary>
        protected void FixBadTrueDip(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees,
                                     double dipAzimuth, double dipAngle,
                                     out double newAzimuth, out double newAngle)
        {
            FixBadTrueDip(wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees,
                          dipAzimuth, dipAngle,
                          out newAzimuth, out newAngle, TrueDipFixType.Other);
        }

        /// <summary>Applies a fix to an existing true azimuth/angle.</summary>
        protected void FixBadTrueDip(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees, 
                                     double dipAzimuth, double dipAngle,
                                     out double newAzimuth, out double newAngle, TrueDipFixType fixType)
        {
            // An explicit apparent angle is only read for TrueAzimuthExplicitAngle, so 0.0 is
            // passed here.
            FixBadTrueDip(wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees,
                          dipAzimuth, dipAngle,
                          out newAzimuth, out newAngle, fixType, 0.0);
        }

        /// <summary>Applies a fix to an existing true azimuth/angle.</summary>
        /// <param name="explicitApparentAngle">Only set for fixType == TrueAzimuthExplicitAngle</param>
        protected void FixBadTrueDip(double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees, 
                                     double dipAzimuth, double dipAngle,
                                     out double newAzimuth, out double newAngle, TrueDipFixType fixType, double explicitApparentAngle)
        {
            // Builds an apparent dip, then rotates it from apparent to true with DipRotate.
            // TrueAzimuthZeroAngle keeps the stored azimuth with ZeroPickAngle,
            // TrueAzimuthExplicitAngle keeps the azimuth with the caller's angle, and any other
            // type runs DipConvert on the stored true dip.
            double apparentAzimuth, apparentAngle;

            switch (fixType)
            {
                case TrueDipFixType.TrueAzimuthZeroAngle:
                    apparentAzimuth = dipAzimuth;
                    apparentAngle = ZeroPickAngle;
                    break;
                case TrueDipFixType.TrueAzimuthExplicitAngle:
                    apparentAzimuth = dipAzimuth;
                    apparentAngle = explicitApparentAngle;
                    break;
                case TrueDipFixType.Other:
                default:
                    // convert true to apparent (using old incorrect rotation method)
                    float ofdip_az_n = 0.0f;
                    float ofdip_onangle_n = 0.0f;
                    // DipConvert works in single precision, so the inputs are cast to float and
                    // the results come back as floats.
                    TImageAnalMathRoutines.DipConvert((float)wellMagneticDeclinationDegrees, (float)holeAzimuthDegrees, (float)holeAngleDegrees,
                                                true, false, (float)dipAzimuth, (float)dipAngle,
                                                ref ofdip_az_n, ref ofdip_onangle_n);
                    apparentAzimuth = ofdip_az_n;
                    apparentAngle = ofdip_onangle_n;
                    break;
            }

            // convert apparent to true (using new correct rotation method)
            newAzimuth = 0.0; // dip_n
            newAngle = 0.0;   // onangle_n
            // The ref outputs are passed as newAngle first and newAzimuth second.
            DipOrientator.DipRotate(
                DipOrientator.RotationDirection.ApparentToTrue,
                apparentAzimuth, apparentAngle, holeAngleDegrees, holeAzimuthDegrees,
                ref newAngle, ref newAzimuth);
        }

        /// <summary>
        /// Applies the necessary fixes to dip information in a PlanarOrientation (Dip true azimuth and angle).
        /// </summary>
        /// <param name="planarOrientation">The original pick's dip measurement. If a new fixed true azimuth and angle are created, this parameter will be modified to contain them instead.</param>
        /// <returns>True if there was a significant difference between the old and new dip measurements.</returns>
        protected bool FixBadPlanarOrientationTrueDips(PlanarOrientation planarOrientation, 
                                                       double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            // Writes the recomputed values into the orientation even when the change is small; the
            // return value only says whether the change crossed the thresholds. A null orientation
            // is left alone and reports false.
            if (planarOrientation != null)
            {
                double dipAzimuth = planarOrientation.Azimuth.GetValue(degrees);
                double dipAngle = planarOrientation.Angle.GetValue(degrees);

                double newAzimuth = 0.0, newAngle = 0.0;
                FixBadTrueDip(wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees, dipAzimuth, dipAngle, out newAzimuth, out newAngle);

                planarOrientation.Azimuth.Value = newAzimuth;
                planarOrientation.Angle.Value = newAngle;

                return IsTrueDipChangeSignificant(dipAzimuth, dipAngle, newAzimuth, newAngle);
            }

            return false;
        }

        /// <summary>
        /// Applies the necessary fixes to dip information in all Traces in an IEnumerable.
        /// </summary>
        /// <param name="traces">The original pick's dip measurement.</param>
        /// <returns>True if there was a significant difference between the old and new dip measurements.</returns>
        protected bool FixBadTracesTrueDips(IEnumerable<Trace> traces, double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            if (traces != null)
            {
                bool artificialTrueDip = false;

                foreach (Trace trace in traces)
                {
                    // The fix call sits before || so every trace is repaired; with the operands
                    // swapped, short-circuiting would skip every trace after the first significant
                    // change.
                    artificialTrueDip = FixBadTraceTrueDips(trace, wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees) || artificialTrueDip;
                }

                return artificialTrueDip;
            }

            return false;
        }

        /// <summary>
        /// Applies the necessary fixes to dip information in the first point of a Trace.
        /// </summary>
        /// <param name="trace">The original pick's dip measurement.</param>
        /// <returns>True if there was a significant difference between the old and new dip measurements.</returns>
        protected bool FixBadTraceTrueDips(Trace trace, double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            // Only the first point carries the dip; a null or empty trace reports false and
            // nothing changes.
            if (trace != null && trace.Points.Count > 0)
            {
                RelativeLocation rl = trace.Points[0];
                return FixBadRelativeLocationTrueDip(rl, wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees);
            }

            return false;
        }

        /// <summary>
        /// Applies the necessary fixes to dip information in a RelativeLocation.
        /// </summary>
        /// <param name="location">The original pick's dip measurement.</param>
        /// <returns>True if there was a significant difference between the old and new dip measurements.</returns>
        protected bool FixBadRelativeLocationTrueDip(RelativeLocation location, double wellMagneticDeclinationDegrees, double holeAzimuthDegrees, double holeAngleDegrees)
        {
            if (location != null)
            {
                double dipAzimuth = location.Bearing.GetValue(degrees);
                double dipAngle = location.DipAngle.GetValue(degrees);

                double newAzimuth = 0.0, newAngle = 0.0;

                // The stored bearing is kept as the apparent azimuth, and the stored dip angle is
                // replaced by ZeroPickAngle before the rotation to true.
                FixBadTrueDip(wellMagneticDeclinationDegrees, holeAzimuthDegrees, holeAngleDegrees, 
                              dipAzimuth, dipAngle, 
                              out newAzimuth, out newAngle, TrueDipFixType.TrueAzimuthZeroAngle);

                location.Bearing.Value = newAzimuth;
                location.DipAngle.Value = newAngle;

                return IsTrueDipChangeSignificant(dipAzimuth, dipAngle, newAzimuth, newAngle);
            }

            return false;
        }

        /// <summary>Look at a true dip fix and determine whether it is significant or not.</summary>
        protected bool IsTrueDipChangeSignificant(double originalAzimuth, double originalAngle, double newAzimuth, double newAngle)
        {
            // Example: an azimuth moving from 40 to 52 degrees is 12 apart, at least 10, so the
            // change is significant; 40 to 48 with the angle moving from 30 to 34 fails both tests
            // and returns false.
            if (Angle.CalculateDistanceBetweenAnglesInDegrees(originalAzimuth, newAzimuth) >= significantAzimuthChange)
                return true;

            if (Angle.CalculateDistanceBetweenAnglesInDegrees(originalAngle, newAngle) >= significantAngleChange)
                return true;

            return false;
        }

        /// <summary>
        /// The base class has no breakout data, so it only sets the flag; subclasses that hold
        /// breakouts override this.
        /// </summary>
        internal virtual void FixBreakoutToCorrectLogic(API.IWell well, ITool tool, ICurveDataIterator iterator, FENVITEC.IP.Units.Unit wellDepthUnit, FENVITEC.IP.Units.UnitCategory angleCategory)
        {
            // overridden only in classes that have such a thing

            BreakoutCreatedWithCorrectLogic = true;
        }

        /// <summary>Fix the logic on breakout to produce correct spreadsheet values rather than opposite azimuth.
        /// Doing the opposite rotation on a breakout vector is similar to the open/close book metaphor, to compute
        /// the true dip one does a TrueToApparent rotation, but the breakout dev computation below does not account
        /// for both front and back sides of the open book so the numbers come out for the side that is closed rather than the apparent
        /// measurement that is probed. The subsequent dip analysis was doing the analysis on the opposite dips 90
        /// degrees away from what reality is telling us we should be doing. This fixup was checked against hand drawn
        /// diagrams for a few examples and against the convention used on the spreadsheet (with one exception that the
        /// spreadsheet measures Azimuth 0-360 rather than 0-180*2. In cases where the azimuth computation comes out over 180 we
        /// need to subtract 180 to remain in sync with those previous spreadsheet computations.</summary>
        protected bool FixBreakoutLogic(API.IWell well, ITool tool, ICurveDataIterator iterator, 
            Scalar depth, double trueAzimuth, double trueAngle,
            FENVITEC.IP.Units.Unit wellDepthUnit, FENVITEC.IP.Units.UnitCategory angleCategory, ref double apparentAzimuth)
        {
            // Returns true and writes apparentAzimuth only when both hole deviation values exist
            // at the given depth; otherwise apparentAzimuth keeps its incoming value and false is
            // returned. The true azimuth and angle are rotated from true to apparent, and only the
            // second ref output is kept.
            tool.Fixup(well);
            iterator.MoveToDepth(depth.GetValue(wellDepthUnit), true);

            double holeDevAzimuth = GetWellAngleFromCurveInDegrees(iterator, tool.HoleDeviationAzimuth.Curve, angleCategory, degrees);
            double holeDevAngle = GetWellAngleFromCurveInDegrees(iterator, tool.HoleDeviationAngle.Curve, angleCategory, degrees);

            if (!double.IsNaN(holeDevAzimuth) && !double.IsNaN(holeDevAngle))
            {
                // Receives the first ref output of DipRotate, which this method then ignores.
                double oldAzimuth = 0.0;
                DipOrientator.DipRotate(
                    DipOrientator.RotationDirection.TrueToApparent,
                    trueAzimuth, trueAngle, holeDevAngle, holeDevAzimuth,
                    ref oldAzimuth, ref apparentAzimuth);
                return true;
            }

            return false;
        }

        /// <summary>Fixes up the logic for all traces in an enumerable.</summary>
        protected bool FixBadTracesBreakoutLogic(IEnumerable<Trace> traces,
            API.IWell well, ITool tool, ICurveDataIterator iterator,
            FENVITEC.IP.Units.Unit wellDepthUnit, FENVITEC.IP.Units.UnitCategory angleCategory)
        {
            if (traces != null)
            {
                // Starts true and ANDs each result after the call, so every non-empty trace is
                // still processed after a failure. The result is true only when every non-empty
                // trace was fixed, which includes the case with none; a null sequence gives false.
                bool retval = true;

                foreach (Trace trace in traces)
                {
                    if (trace.Points.Count > 0)
                    {
                        retval = FixRelativeLocationBreakoutLogic(trace.Points[0], well, tool, iterator, wellDepthUnit, angleCategory) && retval;
                    }
                }

                return retval;
            }

            return false;
        }

        /// <summary>Fixes the logic for breakout.</summary>
        protected bool FixRelativeLocationBreakoutLogic(RelativeLocation location,
            API.IWell well, ITool tool, ICurveDataIterator iterator,
            FENVITEC.IP.Units.Unit wellDepthUnit, FENVITEC.IP.Units.UnitCategory angleCategory)
        {
            // On success the bearing becomes the apparent azimuth and the dip angle is forced to
            // FixedAngleDegrees, so a fixed breakout point always reads 85 degrees.
            double trueAzimuth = location.Bearing.GetValue(degrees);
            double trueAngle = location.DipAngle.GetValue(degrees);

            double newAzimuth = 0.0;
            if (FixBreakoutLogic(well, tool, iterator, location.MeasuredDepth, trueAzimuth, trueAngle, wellDepthUnit, angleCategory, ref newAzimuth))
            {
                location.Bearing.SetValue(newAzimuth, degrees);
                location.DipAngle.SetValue(FixedAngleDegrees, degrees);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same as the trace version but for an orientation at a given depth; useFixedDipAngle
        /// decides whether the angle is also set to FixedAngleDegrees or left as it was.
        /// </summary>
        protected bool FixOrientationBreakoutLogic(OrientationAngleAzimuthBase orientation, FENVITEC.IP.Measurements.Scalar depth,
            API.IWell well, ITool tool, ICurveDataIterator iterator,
            FENVITEC.IP.Units.Unit wellDepthUnit, FENVITEC.IP.Units.UnitCategory angleCategory, bool useFixedDipAngle)
        {
            double trueAzimuth = orientation.Azimuth.GetValue(degrees);
            double trueAngle = orientation.Angle.GetValue(degrees);
            double newAzimuth = 0.0;
            if (FixBreakoutLogic(well, tool, iterator, depth, trueAzimuth, trueAngle, wellDepthUnit, angleCategory, ref newAzimuth))
            {
                orientation.Azimuth.SetValue(newAzimuth, degrees);
                if (useFixedDipAngle)
                {
                    orientation.Angle.SetValue(FixedAngleDegrees, degrees);
                }

                return true;
            }

            return false;
        }

        #endregion

        #region properties

        /// <summary>
        /// Created on first access, so callers never get null through this property.
        /// </summary>
        public Dictionary<FieldType, FieldBase> Fields
        {
            get
            {
                if (fields == null)
                {
                    fields = new Dictionary<FieldType, FieldBase>();
                }

                return fields;
            }
        }

        public PaletteItemStyle ItemStyle
        {
            get
            {
                // Looks up the palette entry by type and custom name, and returns a default style
                // when there is no entry; requires an attached pick set.
                PaletteItem item = PickSet.PaletteTemplate.FindItem(type, name, false);
                if (item != null)
                {
                    return item.DrawingAttributes;
                }
                else
                {
                    return new PaletteItemStyle();
                }
            }

        }

        /// <summary>A user friendly ID for use on the heads up display and elsewhere in the user interface to assist with identifying this pick.</summary>
        public virtual string ReadableID
        {
            get
            {
                // Draws a number from the pick set the first time this is read while attached;
                // until then the number stays zero. Example with number 7: one dip gives "ID-7, "
                // followed by that dip's text; two or more show only the first two as Top and
                // Bottom; no dips give the type label, the number and the nominal depth, such as
                // "Fracture-7, " then the depth.
                if (this.readableIdBase == 0 && this.pickSet != null)
                {
                    this.readableIdBase = this.pickSet.GetNextID();
                }

                List<DipInformation> dips = GetDipInformation();
                if (dips != null && dips.Count > 0)
                {
                    if (dips.Count == 1)
                    {
                        return string.Format("ID-{0}, {1}", readableIdBase, dips[0].ToString());
                    }
                    else
                    {
                        return string.Format("ID-{0}, Top: {1} Bottom: {2}", readableIdBase, dips[0].ToString(), dips[1].ToString());
                    }
                }
                else
                {
                    return string.Format("{0}-{1}, {2}", this.TypeAsString(), readableIdBase, this.NominalDepth);
                }
            }
        }

        /// <summary>This is the human-readable ID without the '-' and the data type for use in cases such as sorting or pick lists.</summary>
        public uint ReadableIdBase
        {
            get
            {
                return this.readableIdBase;
            }
            set
            {
                this.readableIdBase = value;
            }
        }

        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }

        public DataTypes Type
        {
            get { return type; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool UserDefined
        {
            get { return userDefined; }
            set { userDefined = value; }
        }

        /// <summary>
        /// Membership tests against the static lists, so they reflect the current type after
        /// SetType.
        /// </summary>
        public bool IsNaturalFracture
        {
            get { return naturalFractureTypes.Contains(type); }
        }

        public bool IsInducedFracture
        {
            get { return inducedFractureTypes.Contains(type); }
        }

        public bool IsFracture
        {
            get { return IsNaturalFracture || IsInducedFracture; }
        }

        /// <summary>
        /// Gives the same answer as IsFracture would for a pick of that type, without needing an
        /// instance.
        /// </summary>
        public static bool IsFractureType(DataTypes dataType)
        {
            return fractureTypes.Contains(dataType);
        }

        public static List<DataTypes> NaturalFractureTypes
        {
            get { return naturalFractureTypes; }
        }

        public static List<DataTypes> InducedFractureTypes
        {
            get { return inducedFractureTypes; }
        }

        public static List<DataTypes> FractureTypes
        {
            get { return fractureTypes; }
        }

        public ImagePickSet PickSet
        {
            get { return pickSet; }
            set { pickSet = value; }
        }

        /// <summary>
        /// Resolves a stored user index to a name; with no pick set, or an index past the end of
        /// the list, it returns an empty string.
        /// </summary>
        private string FindUser(byte userID)
        {
            if (pickSet != null && userID >= 0 && userID < pickSet.Interpreters.Count)
            {
                return pickSet.Interpreters[userID];
            }

            return "";
        }

        /// <summary>
        /// Virtual so subclasses can resolve the creator differently; LastModifiedBy still calls
        /// FindUser directly.
        /// </summary>
        protected virtual string FindCreatedUser(byte userID)
        {
            return FindUser(userID);
        }

        /// <summary>
        /// Adds the name to the set's list once and returns its position as a byte, so a repeated
        /// name reuses its index. Without a pick set it returns 0, so a name set before attaching
        /// later resolves to whatever name is first in the set's list.
        /// </summary>
        private byte AddUser(string user)
        {
            if (pickSet != null)
            {
                if (!pickSet.Interpreters.Contains(user))
                {
                    pickSet.Interpreters.Add(user);
                }

                return (byte)pickSet.Interpreters.IndexOf(user);
            }

            return 0;
        }

        public string Interpreter
        {
            get {
                return FindCreatedUser(createdUserID); 
            }
            set 
            {
                // Only the index is kept on the pick; the name itself lives in the pick set.
                createdUserID = AddUser( value );
            }
        }

        public string LastModifiedBy
        {
            get
            {
                return FindUser(modifiedUserID);
            }
            set
            {
                // PublishUpdatedEvent sets this to the current user on every published change.
                modifiedUserID = AddUser(value);
            }
        }

        public System.DateTime Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }

        public System.DateTime LastModifiedTime
        {
            get
            {
                return lastModifiedTime;
            }
            set
            {
                lastModifiedTime = value;
            }
        }

        public DataTypeSource CreatedBy
        {
            get { return createdBy; }
            // Ignored once a known source is set: after setting AcousticImage, a later assignment
            // of LWDImage has no effect.
            set { if (createdBy == DataTypeSource.Unknown) createdBy = value; }

        }

        public Scalar NominalDepth
        {
            get 
            {
                // Created in metres on first read and returned by reference, so setting a value on
                // the returned Scalar changes the pick; the same holds for TopDepth and
                // BottomDepth.
                if( nominalDepth == null )
                {
                    nominalDepth = new Scalar( metres );
                }
                return nominalDepth; 
            }
        }

        public Scalar TopDepth
        {
            get
            {
                if ( topDepth == null )
                {
                    topDepth = new Scalar( metres );
                }

                return topDepth;
            }
        }

        public Scalar BottomDepth
        {
            get
            {
                if ( bottomDepth == null )
                {
                    bottomDepth = new Scalar( metres );
                }
                return bottomDepth;
            }
        }

        public Scalar Thickness
        {
            get
            {
                Scalar height = null;
                // Bottom minus top when both exist, otherwise a new Scalar in metres; reading this
                // never creates TopDepth or BottomDepth.
                if ( topDepth != null && bottomDepth != null )
                {
                    height = bottomDepth - topDepth;
                }
                else
                {
                    height = new Scalar( metres );
                }
                return height;
            }
        }

        public float? Quality
        {
            get 
            {
                return quality;
            }
            set 
            { 
                // Rounds first and checks afterwards: 0.96 becomes 1.0 and is kept, while 1.06
                // becomes 1.1 and throws DataException. Null is accepted and clears the quality; a
                // comparison with a null float? is false, which is why there is a separate null
                // test.
                if (value != null)
                {
                    value = (float)Math.Round( (double)value, QualityRoundDecimalPlaces );
                }

                if( (value >= QualityMin) && (value <= QualityMax) || (value == null) )
                {
                    quality = value;
                    return;
                }

                throw new DataException( "Quality (" + value.ToString() + ") out of range. Value must be ≥ " + string.Format( "{0:0.0}", QualityMin ) + " and ≤ " + string.Format( "{0:0.0}", QualityMax ) );
            }

        }

        public List<Guid> ContainerIDs
        {
            // Exposes the list itself rather than a copy; IsContained treats null and empty alike.
            get { return containerIDs; }
            set { containerIDs = value; }
        }

        public bool IsContained
        {
            get
            {
                return (containerIDs != null) && (containerIDs.Count > 0);
            }
        }

        public Guid ContainerID
        {
            get
            {
                // First entry is taken as the container; with no container, Guid.Empty is
                // returned.
                if( IsContained )
                {
                    return containerIDs[0];
                }
                else
                {
                    return Guid.Empty;
                }
            }
        }

        public string Lithology
        {
            get
            {
                return lithology;
            }
            set
            {
                lithology = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public int IsCriticallyStressed
        {
            get { return isCriticallyStressed; }
            set { isCriticallyStressed = value; }
        }

        public bool IsApparentAperturePick
        {
            get { return isApparentAperturePick; }
            set { isApparentAperturePick = value; }
        }

        public bool IsPartOfApparentAperture
        {
            get { return isPartofApparentAperture; }
            set { isPartofApparentAperture = value; }
        }

        public double Terzaghi_Correction_Factor
        {
            // Any assignment stores the value and marks it valid, so only a pick whose flag is
            // false reads -999 regardless of the stored number.
            get { return this.terzaghi_Correction_factor_isvalid ? terzaghi_correction_factor : -999; }
            set { terzaghi_correction_factor = value; this.terzaghi_Correction_factor_isvalid = true; }
        }

        public string ImageToolSourceName
        {
            get
            {
                return imageToolSourceName;
            }
            set
            {
                imageToolSourceName = value;
            }
        }

        /// <summary>Is this the pick type that stores dip information in planar coordinates?</summary>
        public bool DipCreatedUsingCorrectMaths
        {
            get
            {
                // Read through GetField, so a stored entry wins and an unset flag comes from
                // FieldFactory's newly made field; the cast expects a FieldValue<bool>.
                FieldBase field = GetField(FieldType.DipCreatedUsingCorrectMaths);
                FieldValue<bool> fieldValue = field as FieldValue<bool>;
                return fieldValue.Value;
            }
            set
            {
                // Edits the field that GetField returns and stores it with SetField, so the flag
                // ends up in Fields even if GetField had only just created it.
                FieldBase field = GetField(FieldType.DipCreatedUsingCorrectMaths);
                FieldValue<bool> newField = field as FieldValue<bool>;
                newField.Value = value;
                SetField(FieldType.DipCreatedUsingCorrectMaths, newField);
            }
        }

        /// <summary>Is this the pick type that has been recomputed for correct breakout numbers?</summary>
        public bool BreakoutCreatedWithCorrectLogic
        {
            get
            {
                // Uses the same storage pattern as DipCreatedUsingCorrectMaths, under its own
                // field type.
                FieldBase field = GetField(FieldType.BreakoutCreatedWithCorrectLogic);
                FieldValue<bool> fieldValue = field as FieldValue<bool>;
                return fieldValue.Value;
            }
            set
            {
                FieldBase field = GetField(FieldType.BreakoutCreatedWithCorrectLogic);
                FieldValue<bool> newField = field as FieldValue<bool>;
                newField.Value = value;
                SetField(FieldType.BreakoutCreatedWithCorrectLogic, newField);
            }
        }

        #endregion
    }
}
