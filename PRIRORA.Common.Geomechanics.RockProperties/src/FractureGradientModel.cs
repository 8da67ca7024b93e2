using PRIRORA.Common.Geomechanics.Data;
using PRIRORA.Common.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PRIRORA.Common.Geomechanics.RockProperties
{
    /// <summary>
    /// Handles loading and extracting the correct fracture gradient model. Note: this file is space or comma delimited, and comes
    /// in two parts: (1) header with optional comments; and (2) one or more blocks.  Individual block comprises:
    /// (a) method name; (b) zone name, zone top, zone bottom; and (c) parameters.
    /// </summary>
    public class FractureGradientModel
    {
        /// <summary>
        /// The default parameter model filename
        /// </summary>
        private const string defaultParameterModelFilename = @"Fract_Grad_Coeff.par";

        /// <summary>
        /// The reference file directory
        /// </summary>
        private readonly string _referenceFileDirectory;
        /// <summary>
        /// These gradients are fixed and are only exposed through the getters below.
        /// </summary>
        private const double normalOverburdenPsiPerFoot = 1.0;
        private const double normalPorePressurePsiPerFoot = 0.433;

        /// <summary>
        /// Gets the normal overburden psi per foot.
        /// </summary>
        /// <seealso cref="normalOverburdenPsiPerFoot" />
        /// <value>
        /// The normal overburden psi per foot.
        /// </value>
        public double NormalOverburdenPsiPerFoot
        {
            get { return normalOverburdenPsiPerFoot; }
        }

        /// <summary>
        /// Gets the normal pore pressure psi per foot.
        /// </summary>
        /// <seealso cref="normalPorePressurePsiPerFoot" />
        /// <value>
        /// The normal pore pressure psi per foot.
        /// </value>
        public double NormalPorePressurePsiPerFoot
        {
            get { return normalPorePressurePsiPerFoot; }
        }

        /// <summary>
        /// Gets or sets the name of the parameter model file
        /// </summary>
        /// <value>
        /// The name of the parameter model file.
        /// </value>
        public string ParameterModelFilename
        {
            get { return _parameterModelFilename; }
            set { _parameterModelFilename = value; }
        }
             
        private string _parameterModelFilename = defaultParameterModelFilename;

        /// <summary>
        /// Initializes a new instance of the <see cref="FractureGradientModel"/> class.
        /// </summary>
        /// <param name="referenceFileDirectory">The reference file directory.</param>
        public FractureGradientModel(string referenceFileDirectory)
        {
            _referenceFileDirectory = referenceFileDirectory;
        }

        /// <summary>
        /// Reads the model file.
        /// </summary>
        /// <returns>The contents of the file.</returns>
        /// <exception cref="System.ApplicationException">Error reading fracture gradient model file'{0}' : {1}</exception>
        private IEnumerable<string> ReadModelFile()
        {
            IList<string> lines = new List<string>();
            try
            {
                // The path is the reference directory plus the filename as it stands when the file
                // is parsed.
                using (var fileReader = new StreamReader(Path.Combine(_referenceFileDirectory, _parameterModelFilename)))
                {
                    string textLine;
                    while ((textLine = fileReader.ReadLine()) != null)
                    {
                        lines.Add(textLine);
                    }

                    fileReader.Close();
                }
            }
            catch (Exception ex)
            {
                // Any read failure is rethrown with only the message, so the original exception
                // type and stack trace are lost.
                throw new ApplicationException(
                    string.Format("Error reading fracture gradient model file'{0}' : {1}", _parameterModelFilename,
                                  ex.Message));
            }

            return lines;
        }

        /// <summary>
        /// The parsed Fracture gradient model file
        /// </summary>
        /// <value>
        /// The fracture gradient model items.
        /// </value>
        private IEnumerable<ModelFileRow> FractureGradientModelItems
        {
            get
            {
                // The cache belongs to this instance and is refilled when the filename changes.
                if (fractureGradientModelItems == null || _parsedModelFilename != _parameterModelFilename)
                {
                    // The parser returns a List, so this cast succeeds. If it ever returned
                    // another type, the cast would give null and the file would be reparsed on
                    // each access.
                    fractureGradientModelItems = ParseModelFileData(ReadModelFile()) as List<ModelFileRow> ;
                    _parsedModelFilename = _parameterModelFilename;
                }

                return fractureGradientModelItems;
            }
        }

        private List<ModelFileRow> fractureGradientModelItems;

        private string _parsedModelFilename;

        /// <summary>
        /// Determines if the row is the expected model type, and the mudlineDepth is within the range that the
        /// row handles
        /// </summary>
        /// <param name="modelIdentifier">The model identifier.</param>
        /// <param name="subTypeCode">The sub type code.</param>
        /// <param name="mudlineDepth">The mudline depth.</param>
        /// <param name="row">The row.</param>
        /// <returns>Is it there?</returns>
        private static bool RowMatchesModelAtDepthIndex(string modelIdentifier, string subTypeCode, double mudlineDepth, ModelFileRow row)
        {
            // A zone covers its top but not its bottom, so a depth on a shared boundary picks the
            // lower zone.
            return row.MethodName.StartsWith(modelIdentifier) && row.ZoneName == subTypeCode && row.ZoneTop <= mudlineDepth && row.ZoneBottom > mudlineDepth;
        }

        /// <summary>
        /// Gets the eaton poisson ratio value at the mudline depth based on the eaton shale or sand selection and model
        /// </summary>
        /// <param name="poissonType">Type of the poisson.</param>
        /// <param name="mudlineDepth">The mudline depth.</param>
        /// <returns>The Poisson Ratio value.</returns>
        public double GetEatonPoissonRatioAtDepth(PoissonTypes poissonType, double mudlineDepth)
        {
            return GetFractureModelValueAtDepth( ModelType.Eaton, poissonType.GetDescription(), mudlineDepth );
        }

        /// <summary>
        /// Gets the matthews kelly ki value at the mudline depth based on the Ki model
        /// </summary>
        /// <param name="kiType">Type of the ki.</param>
        /// <param name="mudlineDepth">The mudline depth.</param>
        /// <returns>The Kelly Ki value.</returns>
        public double GetMatthewsKellyKiValueAtDepth(KiTypes kiType, double mudlineDepth )
        {
            return GetFractureModelValueAtDepth( ModelType.MatthewsAndKelly, kiType.Code(), mudlineDepth );
        }

        /// <summary>
        /// Returns a model parameter value from the fracture gradient model file
        /// </summary>
        /// <param name="modelType">Type of the model.</param>
        /// <param name="subTypeCode">The sub type code.</param>
        /// <param name="mudlineDepth">The mudline depth.</param>
        /// <returns>The fracture gradient model value</returns>
        private double GetFractureModelValueAtDepth(ModelType modelType, string subTypeCode, double mudlineDepth)
        {
            // When no row matches, this returns 0 instead of failing, so a caller cannot tell a
            // missing zone from a real 0.
            var value = 0.0;
            ModelFileRow row = null;
            foreach (ModelFileRow fractureGradientModel in FractureGradientModelItems)
            {
                // The first matching row in file order wins if zones overlap.
                if (RowMatchesModelAtDepthIndex(ModelTypeExtender.Code(modelType), subTypeCode, mudlineDepth, fractureGradientModel))
                {
                    row = fractureGradientModel;
                    break;
                }
            }
            if (row != null)
            {
                // This is a quartic in mudline depth: A + B*d + C*d^2 + D*d^3 + E*d^4.
                value = (row.ParaA + row.ParaB * mudlineDepth + row.ParaC * mudlineDepth * mudlineDepth +
                 row.ParaD * mudlineDepth * mudlineDepth * mudlineDepth +
                 row.ParaE * mudlineDepth * mudlineDepth * mudlineDepth * mudlineDepth);
            }
            
            return value;
        }

        /// <summary>
        /// Parses the model file data.
        /// </summary>
        /// <param name="lines">The lines.</param>
        /// <returns>The parsed Fracture Gradient model file</returns>
        static private IList<ModelFileRow> ParseModelFileData(IEnumerable<string> lines)
        {
            var state = ReadingState.Uninitialised;
            IList<ModelFileRow> rows = new List<ModelFileRow>();
            var methodName = string.Empty;
            var zoneName = string.Empty;
            float zoneTop = 0;
            float zoneBottom = 0;
            var separators = new[] { ' ', ',' };

            foreach (var textLine in lines)
            {
                // Runs of spaces are shortened so that Split gives no empty segments for spacing
                // of up to about four blanks. Split also drops empty entries, so wider spacing is
                // tolerated.
                var cleanedUp = textLine.Replace("   ", " ");
                cleanedUp = cleanedUp.Replace("  ", " ");
                // Lines of length 0 or 1 and lines starting with '$' are skipped as comments or
                // blanks.
                if (cleanedUp.Length > 1 && cleanedUp[0] != '$')
                {
                    // Any line starting with a letter begins a new block. Lines before the first
                    // such line are ignored because the state is still Uninitialised.
                    if (char.IsLetter(cleanedUp[0]))
                    {
                        state = ReadingState.MethodNameLine;
                    }

                    switch (state)
                    {
                        case ReadingState.MethodNameLine:
                            methodName = cleanedUp;
                            state = ReadingState.ZoneLine;
                            break; 

                        case ReadingState.ZoneLine:
                            var dataSegments = cleanedUp.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            // The zone line starts with its top and bottom, and the zone name
                            // follows the first ':'. Without a colon, IndexOf returns -1 and the
                            // whole line becomes the name.
                            zoneTop = float.Parse(dataSegments[0], CultureInfo.InvariantCulture);
                            zoneBottom = float.Parse(dataSegments[1], CultureInfo.InvariantCulture);

                            zoneName = cleanedUp.Substring(cleanedUp.IndexOf(':') + 1, cleanedUp.Length - cleanedUp.IndexOf(':') - 1).Trim();
                            state = ReadingState.ParamLine;
                            break; 

                        case ReadingState.ParamLine:

                            var row = new ModelFileRow
                              {
                                  MethodName = methodName,
                                  ZoneName = zoneName,
                                  ZoneTop = zoneTop,
                                  ZoneBottom = zoneBottom
                              };

                            var stringDataSetsForRow = cleanedUp.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            // Exactly five coefficients are read from the line; fewer throws an
                            // IndexOutOfRangeException.
                            row.ParaA = double.Parse(stringDataSetsForRow[0], CultureInfo.InvariantCulture);
                            row.ParaB = double.Parse(stringDataSetsForRow[1], CultureInfo.InvariantCulture);
                            row.ParaC = double.Parse(stringDataSetsForRow[2], CultureInfo.InvariantCulture);
                            row.ParaD = double.Parse(stringDataSetsForRow[3], CultureInfo.InvariantCulture);
                            row.ParaE = double.Parse(stringDataSetsForRow[4], CultureInfo.InvariantCulture);

                            rows.Add(row);

                            // Going back to ZoneLine lets one method carry several zone and
                            // parameter pairs until the next letter-led line.
                            state = ReadingState.ZoneLine;

                            break;

                        case ReadingState.Complete:
                            break;
                    }
                }
            }

            return rows;
        }

        /// <summary>
        /// An individual row of Kelly or Eaton data in the Fracture Gradient model file
        /// </summary>
        public class ModelFileRow
        {
            /// <summary>
            /// The method name
            /// </summary>
            public string MethodName;

            /// <summary>
            /// Name of the zone
            /// </summary>
            public string ZoneName;

            /// <summary>
            /// The zone top
            /// </summary>
            public float ZoneTop;

            /// <summary>
            /// The zone bottom
            /// </summary>
            public float ZoneBottom;

            /// <summary>
            /// The model parameter a
            /// </summary>
            public double ParaA;

            /// <summary>
            /// The model parameter b
            /// </summary>
            public double ParaB;

            /// <summary>
            /// The model parameter c
            /// </summary>
            public double ParaC;

            /// <summary>
            /// The model parameter d
            /// </summary>
            public double ParaD;

            /// <summary>
            /// The model para e
            /// </summary>
            public double ParaE;
        }

        /// <summary>
        /// State machine for reading the Fracture Gradient model file, defining whether you're reading a method name, zone
        /// line or param line
        /// </summary>
        private enum ReadingState
        {
            MethodNameLine,
            ZoneLine,
            ParamLine,
            Complete,
            Uninitialised
        }

        /// <summary>
        /// Gets the type of the ki code.
        /// </summary>
        /// <param name="kiType">Type of the ki.</param>
        /// <returns>The Ki code</returns>
        /// <exception cref="System.ApplicationException">Ki type not recognised</exception>
        static public KiTypes GetKiCode(string kiType)
        {
            // Quotes are stripped so that quoted values from the file still match the
            // descriptions.
            var cleanType = kiType.Replace( "\"", "" );
            if (cleanType == KiTypes.VerticalWell.GetDescription())
            {
                return KiTypes.VerticalWell;
            }
            
            if (cleanType == KiTypes.HorizontalDrilling.GetDescription())
            {
                return KiTypes.HorizontalDrilling;
            }
            
            if (cleanType == KiTypes.WellSteeringDrilling.GetDescription())
            {
                return KiTypes.WellSteeringDrilling;
            }
            
            throw new ApplicationException("Ki type not recognised");
        }

        /// <summary>
        /// Returns the topmost depth for which the specified model has parameter data
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>The topmost depth</returns>
        public float GetModelTopDepth(ModelType model)
        {
            // Min throws if the file has no rows whose method name equals this model's name.
            return FractureGradientModelItems.Where(mod => mod.MethodName == model.Name()).Min(val => val.ZoneTop);
        }

        /// <summary>
        /// Returns the bottom-most depth for which the specified model has parameter data
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>The bottom dept</returns>
        public float GetModelBottomDepth(ModelType model)
        {
            return FractureGradientModelItems.Where(mod => mod.MethodName == model.Name()).Max(val => val.ZoneBottom);
        }
    }
}
