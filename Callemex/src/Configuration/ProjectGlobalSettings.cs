using System;
using System.IO;
using Callemex.IO;
namespace Callemex.Configuration
{
    /// <summary>
    /// Reads the legacy tks full file.
    /// This is used to read project units and descriptors even with tksx-based enabled projects.
    /// </summary>
    internal class ProjectGlobalSettings
    {
        /// <summary>
        /// See the top comment block in the DataSets.vb file for details on the contained
        /// .prg file and these constants that contain it.
        /// </summary>
        internal const string TestFileName = "ProjectGlobalTest.Stream";

        /// <summary>
        /// Used to generate the tks file name.
        /// </summary>
        public const string TksFileExtension = "tks";

        /// <summary>
        /// Reading happens in the constructor, so a bad file throws here and the properties are
        /// never half set.
        /// </summary>
        internal ProjectGlobalSettings(string tksFile)
        {
            this.TksFile = tksFile;
            this.ReadStream();
        }

        internal string TksFile { get; private set; }

        /// <summary>
        /// Gets the distance unit for this project, All map measurements are expressed in either meters or feet depnding on the value of this property.
        /// </summary>
        public DistanceUnit ProjectMapUnit { get; private set; }

        /// <summary>
        /// Gets the vertical units of the project. This property identifies whether the project is feet or meters.
        /// </summary>
        /// <remarks>
        /// The project can have meters as the mapunit and other base reservoir depths measured in feet.
        /// The vertical and depth units can be feet or meters regardless of the depth unit of the project.
        /// </remarks>
        internal DistanceUnit ProjectVerticalUnit { get; private set; }

        internal float SeismicDatum { get; private set; }

        internal string County { get; private set; }
        internal string State { get; private set; }
        internal string Country { get; private set; }
        internal string Description { get; private set; }

        internal UnitSystem ProjectAnnotationUnit { get; private set; }

        internal void ReadStream()
        {
            // A file with exactly this name is read as a plain stream; any other path is opened as
            // a compound file.
            if (Path.GetFileName(this.TksFile) == TestFileName)
            {
                // See the top comment block in the DataSets.vb file for details on the contained
                // Stream and these constants that contain it.
                this.ReadPropertyFromTestFile();
            }
            else
            {
                this.ReadPropertiesFromFile(this.TksFile);
            }
        }

        private void ReadPropertyFromTestFile()
        {
            // Fake test project in 4.1.
            using (var stream = new FileStream(this.TksFile, FileMode.Open))
            {
                this.ReadStream(stream);
            }
        }

        internal void ReadPropertiesFromFile(string projectFile)
        {
            using (CompoundFileAccess reader = new CompoundFileAccess())
            {
                using (Stream stream = reader.GetCompoundFileStream(projectFile))
                {
                    this.ReadStream(stream);
                }
            }
        }

        /// <summary>
        /// For projects before 4.1.48.13, annotation unit did not even exist, and there was no
        /// seismic datum, so the code must not assume failures on either of these readings.
        /// </summary>
        private void ReadStream(Stream streamReader)
        {
            using (var reader = new BinaryReader(streamReader))
            {
                // In the binary stream the units are written out in full integer format. In the SQL
                // version the enums contain the same value.
                this.ProjectMapUnit = (DistanceUnit)reader.ReadInt32();
                this.ProjectVerticalUnit = (DistanceUnit)reader.ReadInt32();
                this.ProjectAnnotationUnit = UnitSystem.Unknown;
                // Older files store the seismic datum here; newer ones store the annotation unit
                // followed by the datum. The bytes count as a unit only when their integer equals
                // Metric or English.
                byte[] annotUnitOrSeismicDatum = reader.ReadBytes(4);

                if (IsAnnotationUnit(annotUnitOrSeismicDatum))
                {
                    this.ProjectAnnotationUnit = GetAnnotationUnit(annotUnitOrSeismicDatum);
                    this.SeismicDatum = reader.ReadSingle();
                }
                else
                {
                    // Here the same 4 bytes are reinterpreted as the float datum, so nothing extra
                    // is consumed.
                    this.SeismicDatum = BitConverter.ToSingle(annotUnitOrSeismicDatum, 0);
                }

                this.County = reader.ReadString();
                this.State = reader.ReadString();
                this.Country = reader.ReadString();
                this.Description = reader.ReadString();

                // Only older files get here; a trailing unit is optional, and when it is absent
                // the unit is derived from the map unit.
                if (this.ProjectAnnotationUnit == UnitSystem.Unknown)
                {
                    // Read annotation unit that is there (presumably).
                    try
                    {
                        // The data may not have been written there, so try ...
                        this.ProjectAnnotationUnit = (UnitSystem)reader.ReadUInt32();
                    }
                    catch (EndOfStreamException)
                    {
                        // The file did not have a annotation units written out, so assume they are the same as the mapunit.
                        this.ProjectAnnotationUnit = GetUnitSystemGlobal(this.ProjectMapUnit);
                    }
                }
            }
        }

        internal static int GetAnnotationInteger(byte[] annotUnitOrSeismicDatum)
        {
            return BitConverter.ToInt32(annotUnitOrSeismicDatum, 0);
        }

        /// <summary>
        /// This is called after the <see cref="GetAnnotationInteger(byte[])"/> conversion from the seismic data.
        /// </summary>
        internal static UnitSystem GetAnnotationUnit(int candidateAnnotationUnit)
        {
            if (candidateAnnotationUnit == (int)UnitSystem.Metric
                || candidateAnnotationUnit == (int)UnitSystem.English)
            {
                return (UnitSystem)candidateAnnotationUnit;
            }
            else
            {
                return UnitSystem.Unknown;
            }
        }

        internal static UnitSystem GetAnnotationUnit(byte[] annotUnitOrSeismicDatum)
        {
            return GetAnnotationUnit(GetAnnotationInteger(annotUnitOrSeismicDatum));
        }

        internal static bool IsAnnotationUnit(byte[] annotUnitOrSeismicDatum)
        {
            UnitSystem ambiguousValue = GetAnnotationUnit(GetAnnotationInteger(annotUnitOrSeismicDatum));

            return ambiguousValue == UnitSystem.Metric || ambiguousValue == UnitSystem.English;
        }

        /// <summary>
        /// Gets the unit system that matches the given distance unit.
        /// </summary>
        internal static UnitSystem GetUnitSystemGlobal(DistanceUnit distanceUnit)
        {
            // Feet maps to English; every other unit, Unknown included, maps to Metric.
            if (distanceUnit == DistanceUnit.Feet)
            {
                return UnitSystem.English;
            }
            else
            {
                return UnitSystem.Metric;
            }
        }
    }
}
