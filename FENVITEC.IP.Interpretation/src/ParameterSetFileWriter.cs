using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FENVITEC.IP.Interpretation.Interfaces;
using FENVITEC.IP.Misc.Units;
using PRIRORA.Common.Utils;

namespace FENVITEC.IP.Interpretation
{
    /// <summary>
    /// Handles writing of parameter set files.
    /// The written files can be read back by the matching parameter set file reader.
    /// </summary>
    /// <typeparam name="TParamEnum">The type of the parameter enum.</typeparam>
    public class ParameterSetFileWriter<TParamEnum, TCurveInEnum, TCurveOutEnum> : ParameterSetFileAccessorBase, IParameterSetFileWriter<TParamEnum, TCurveInEnum, TCurveOutEnum>
    {
        #region Class Fields

        private readonly InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum> sourceParameterSet;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetFileWriter&lt;TParamEnum, TCurveInEnum, TCurveOutEnum&gt;"/> class.
        /// </summary>
        /// <param name="interpretationBase">The interpretation_base.</param>
        public ParameterSetFileWriter(InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum> interpretationBase)
        {
            sourceParameterSet = interpretationBase;
        }

        #endregion

        #region Data Acquisition

        /// <summary>
        /// Creates the file writer.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public StreamWriter CreateFileWriter(string filePath)
        {
            // FileMode.Create truncates a file that already exists.
            var fileStream = File.Open(filePath, FileMode.Create, FileAccess.Write);
            // AutoFlush writes each line at once, so content already written stays in the file
            // even if a later step throws.
            StreamWriter textWriter = new StreamWriter(fileStream) { AutoFlush = true };

            return textWriter;
        }

        /// <summary>
        /// Writes a file header that marks the current parameter set file
        /// as being a valid parameter file for this interpretation module.
        /// </summary>
        /// <param name="fileWriter">The writer of the current text file.</param>
        /// <param name="subSection">sub section of interpretation module this grs file is being written for.</param>
        public void WriteParameterSetFileHeader(StreamWriter fileWriter, Enum subSection)
        {
            //Write the file header identification marker for this file
            var subSectionValue = subSection == null ? string.Empty : EnumHelper.GetValue(subSection).ToString();
            // The field order must match the header indices in the reader: name, sub section,
            // version, time. A blank sub section field stands for a null sub section.
            fileWriter.WriteLine(string.Format("{1}{0}{2}{0}{3}{0}{4}", separatorChar,
                sourceParameterSet.DisplayName, subSectionValue,
                sourceParameterSet.VersionText, System.DateTime.Now));
        }

        /// <summary>
        /// Write input curves to specified text file.
        /// </summary>
        /// <param name="fileWriter">The file writer.</param>
        /// <param name="subSection"> </param>
        public void WriteInputCurvesToFile(StreamWriter fileWriter, Enum subSection)
        {
            string curveName;

            // A null sub section writes every input curve. Otherwise only the curves whose
            // attribute marks them as used for that sub section are written.
            IEnumerable<TCurveInEnum> inputCurveSubSection = subSection == null
                ? sourceParameterSet.InputCurveEnumValues
                : sourceParameterSet.InputCurveEnumValues.Where(
                    currentInputCurveEnum =>
                        sourceParameterSet.GetInCurveAttributes(currentInputCurveEnum).IsUsedForSubSection(subSection));

            //Loop over input curves
            foreach (TCurveInEnum curveEnum in inputCurveSubSection)
            {
                //Obtain the text parts of the curve line from delegate...
                curveName = sourceParameterSet.GetInputCurveName(curveEnum);

                //Replace spaces with HTML space elements..
                curveName = curveName.ReplaceSpaceWithHtmlSpace();

                //Make the actual line - the curve name is not essential so don't use format.replace
                fileWriter.WriteLine(string.Format("{1}{0}{2}",
                    separatorChar,
                    EnumHelper.GetValue(curveEnum as Enum),
                    curveName));
            }

            //Write the end of input curve tag
            fileWriter.WriteLine(endOfInputCurvesSectionFileTag);
        }

        /// <summary>
        /// Write output curves to specified text file.
        /// </summary>
        /// <param name="fileWriter">The file writer.</param>
        /// <param name="subSection"> </param>
        public void WriteOutputCurvesToFile(StreamWriter fileWriter, Enum subSection)
        {
            bool curveUsed;
            string curveName;
            IEnumerable<TCurveOutEnum> outputCurveSubSection = subSection == null
                ? sourceParameterSet.OutputCurveEnumValues
                : sourceParameterSet.OutputCurveEnumValues.Where(
                    currentOutputCurveEnum =>
                        sourceParameterSet.GetOutCurveAttributes(currentOutputCurveEnum).IsUsedForSubSection(
                            subSection));
            //Loop over output curves..
            foreach (TCurveOutEnum curveEnum in outputCurveSubSection)
            {
                //Obtain the text parts of the curve line from delegate..
                curveName = sourceParameterSet.GetOutputCurveName(curveEnum);
                curveName = curveName.ReplaceSpaceWithHtmlSpace();
                curveUsed = sourceParameterSet.GetOutputCurveUse(curveEnum);

                //Make the actual line - curve name is not essential so can't use format.replace
                fileWriter.WriteLine(string.Format("{1}{0}{2}{0}{3}",
                    separatorChar,
                    EnumHelper.GetValue(curveEnum as Enum),
                    curveName, curveUsed));
            }

            //Write the end of output curve tag
            fileWriter.WriteLine(endOfOutputCurvesSectionFileTag);
        }

        /// <summary>
        /// Write zones to specified text file.
        /// </summary>
        /// <param name="zoneWriter">The file writer.</param>
        public void WriteZones(TextWriter zoneWriter, Enum subSection)
        {
            //Wraps call to (hidden) interpretation methods that do the actual writing.
            sourceParameterSet.WriteZones(zoneWriter, subSection);
        }

        #endregion
    }
}
