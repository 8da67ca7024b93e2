using System;
using System.IO;

namespace FENVITEC.IP.Interpretation.Interfaces
{
    /// <summary>
    /// Handles writing of parameter set files.
    /// </summary>
    /// <typeparam name="TParamEnum">The type of the parameter enum.</typeparam>
    public interface IParameterSetFileWriter<TParamEnum, TCurveInEnum, TCurveOutEnum>
    {
        StreamWriter CreateFileWriter(string filePath);

        /// <summary>
        /// The sub section is written as its enum number, or left blank when it is null.
        /// </summary>
        void WriteParameterSetFileHeader(StreamWriter fileWriter, Enum subSection);

        /// <summary>
        /// The curves are followed by the end tag, and the reader needs that tag.
        /// </summary>
        void WriteInputCurvesToFile(StreamWriter fileWriter, Enum subSection);

        void WriteOutputCurvesToFile(StreamWriter fileWriter, Enum subSection);
        void WriteZones(TextWriter zoneWriter, Enum subSection);
    }
}
