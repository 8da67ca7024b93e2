using System;
using System.IO;

namespace FENVITEC.IP.Interpretation.Interfaces
{
    /// <summary>
    /// Handles reading of parameter set files.
    /// In Ip, these files may be left behind by version 3.3 and prior of the Gamma Ray Shale Volume or Porosity Module,
    /// or may have been exported by users from version 4 and later of either of these modules.
    /// </summary>
    /// <typeparam name="TParamEnum">The type of the parameter enum.</typeparam>
    public interface IParameterSetFileReader<TParamEnum, TCurveInEnum, TCurveOutEnum>
    {
        TextReader CreateFileReader(string filePath);
        /// <summary>
        /// Throws InvalidDataException when the header does not match the module or the sub
        /// section.
        /// </summary>
        void ValidateParameterSetFileHeader(TextReader fileReader, Enum subSection);
        void ReadInputCurvesFromFile(TextReader fileReader);
        void ReadOutputCurvesFromFile(TextReader fileReader);
        /// <summary>
        /// The sections must be read in the order they were written: header, input curves, output
        /// curves, zones.
        /// </summary>
        void ReadZones(TextReader zoneReader, bool noText);
    }
}
