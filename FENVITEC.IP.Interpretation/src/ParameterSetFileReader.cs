using System;
using System.IO;
using FENVITEC.IP.Interpretation.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.Misc.Units;
using PRIRORA.Common.Utils;

namespace FENVITEC.IP.Interpretation
{
    /// <summary>
    /// Handles reading of parameter set files.
    /// In Ip, these files may be left behind by version 3.3 and prior of the Gamma Ray Shale Volume or Porosity Module,
    /// or may have been exported by users from version 4 and later of either of these modules.
    /// </summary>
    /// <typeparam name="TParamEnum">The type of the parameter enum.</typeparam>
    public class ParameterSetFileReader<TParamEnum, TCurveInEnum, TCurveOutEnum> : ParameterSetFileAccessorBase, IParameterSetFileReader<TParamEnum, TCurveInEnum, TCurveOutEnum>
    {
        #region Nested Types

        private const int curveEnumIndex = 0;
        private const int curveFullNameIndex = 1;
        private const int isOutputCurveUsedIndex = 2;

        /// <summary>
        /// The header has exactly four fields: display name, sub section number, version and write
        /// time.
        /// </summary>
        private const int fileHeaderItemCount = 4;

        private const int fileHeaderDisplayNameIndex = 0;
        private const int fileHeaderSubSectionEnumIndex = 1;
        private const int fileHeaderVersionNumberIndex = 2;

        #endregion

        #region Constants

        /// <summary>
        /// This value is not referred to anywhere in the shown code.
        /// </summary>
        private const int delphiTextOpenReadMode = 0xD7B1;

        #endregion

        #region Class Fields

        private readonly InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum> destinationParameterSet;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterSetFileReader&lt;TParamEnum, TCurveInEnum, TCurveOutEnum&gt;"/> class.
        /// </summary>
        /// <param name="interpretationBase">The interpretation_base.</param>
        public ParameterSetFileReader(InterpretationBase<TParamEnum, TCurveInEnum, TCurveOutEnum> interpretationBase)
        {
            destinationParameterSet = interpretationBase;
        }

        #endregion

        #region Data Acquisition

        /// <summary>
        /// Creates the file reader.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public TextReader CreateFileReader(string filePath)
        {
            // The caller owns the returned reader and must dispose it, which also closes the file.
            var fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
            TextReader textReader = new StreamReader(fileStream);

            return textReader;
        }

        /// <summary>
        /// Reads in parameters from specified file into the current instance of the interpretation.
        /// </summary>
        /// <param name="fileReader">Text file reader from which file is read.</param>
        /// <param name="subSection">The sub section of interpretation module this param set file is associated with.</param>
        /// <exception cref="InvalidDataException">Thrown if the file is not a valid parameter set file.</exception>
        public void ValidateParameterSetFileHeader(TextReader fileReader, Enum subSection)
        {
            bool isValidFile = false;

            // Older files have no header, so this first line may be curve data and would fail the
            // check.
            string headerFileLine = fileReader.ReadLine();
            if (!string.IsNullOrWhiteSpace(headerFileLine))
            {
                // Split the header line text up into sections
                var headerItems = headerFileLine.Split(';');
                //This check is necessary because older format (v3.3 and earlier) of gr module .grs parameter file 
                //does not contain header. So check for file marker is expected to fail.
                if (headerItems.Length == fileHeaderItemCount)
                {
                    //Read the various items along the line, checking partially that this is correct file
                    if (headerItems[fileHeaderDisplayNameIndex].Equals(destinationParameterSet.DisplayName) &&
                        IsMatchingSubSection(headerItems[fileHeaderSubSectionEnumIndex], subSection))
                    {
                        isValidFile = true;
                    }
                }
            }
            // An empty file, a blank first line or a mismatch all end up here.
            if (!isValidFile)
            {
                string subSectionText = subSection == null
                    ? string.Empty
                    : string.Format(" ({0})", EnumHelper.GetDescription(subSection));
                string errorText =
                    string.Format("The selected file is not a valid {0}{1} parameter set file.", destinationParameterSet.DisplayName, subSectionText);
                throw new InvalidDataException(errorText);
            }
        }

        /// <summary>
        /// A null sub section matches only a blank field. Otherwise the field must parse to the
        /// same enum number, so a sub section of 3 matches "3" only.
        /// </summary>
        private bool IsMatchingSubSection(string subSectionString, Enum subSection)
        {
            //Ignore whitespace subsection string of subsection is null, subsection having null is no subsection.
            if (string.IsNullOrWhiteSpace(subSectionString) && subSection == null)
            {
                return true;
            }

            //This one is a special case, where a null subsection is introduced in Version 4.3. 
            //So one may encountered a non-null subsection string in pre 4.3 files
            if (subSection == null)
            {
                return false;
            }

            //Finally for the normal comparison of sub section values, if it parses properly, compare to string..
            int matchSectionValue;
            int sectionNumber = EnumHelper.GetValue(subSection);

            var parsed = int.TryParse(subSectionString, out matchSectionValue);
            if (parsed && matchSectionValue == sectionNumber)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the input curves from file.
        /// </summary>
        /// <param name="fileReader">The file reader.</param>
        public void ReadInputCurvesFromFile(TextReader fileReader)
        {
            //Initialize the file read loop
            string curveFileLine = fileReader.ReadLine();

            //Near-continuous loop for inputcurve lines, terminated by file end, empty line or known end-tag.
            while (!(string.IsNullOrWhiteSpace(curveFileLine) ||
                     curveFileLine == endOfInputCurvesSectionFileTag))
            {
                //Next line has the form (' %d'+';'+' %s')
                //Where %d is the particular input curve enumeration code
                //(For example, 0 for DensityCurve)
                //And %s stands for the full name of the input curve
                string curveFullName;
                // A line without a ';' gives a single field, and reading the name field then
                // throws IndexOutOfRangeException.
                string[] curveComponents = curveFileLine.Split(';');

                // Enum.Parse also accepts a number that no member defines, and unknown names throw
                // ArgumentException.
                TCurveInEnum curveEnum =
                    (TCurveInEnum)Enum.Parse(typeof(TCurveInEnum), curveComponents[curveEnumIndex]);
                ICurve foundCurve;

                // Spaces in names are written as HTML spaces. They are turned back into spaces
                // here.
                curveFullName = curveComponents[curveFullNameIndex].ReplaceHtmlSpaceWithSpace();
                foundCurve = destinationParameterSet.LocalWell.FindCurve(curveFullName, true);
                // A curve that is not found in the well is stored as an empty name, so an input is
                // never bound to a missing curve.
                curveFullName = foundCurve == null ? string.Empty : foundCurve.FullName;
                destinationParameterSet.SetInputCurveName(curveEnum, curveFullName);

                //Try and read the next line, re-looping
                curveFileLine = fileReader.ReadLine();
            }
        }

        public void ReadOutputCurvesFromFile(TextReader fileReader)
        {
            //Initialize the file read loop
            string curveFileLine = fileReader.ReadLine();
            //Run the loop until we reach the empty line or marker for end of output curve section
            while (!(string.IsNullOrWhiteSpace(curveFileLine) ||
                     curveFileLine == endOfOutputCurvesSectionFileTag))
            {
                //Line has form (' %d'+';'+' %s' + ';' + ' %s')
                //Where %d is the particular output curve enumeration code
                //(For example, 0 for DensityCurve)
                //And %s stands for the output curve full name and user preference for whether to use it.
                string curveFullName;
                bool useCurve;

                // A line needs three fields; a line with fewer throws.
                var curveComponents = curveFileLine.Split(';');
                TCurveOutEnum curveEnum =
                    (TCurveOutEnum)Enum.Parse(typeof(TCurveOutEnum), curveComponents[curveEnumIndex]);

                curveFullName = curveComponents[curveFullNameIndex].ReplaceHtmlSpaceWithSpace();
                // bool.Parse accepts "True" or "False" with any case, which matches what
                // bool.ToString writes.
                useCurve = bool.Parse(curveComponents[isOutputCurveUsedIndex]);
                // Output names are stored as read, with no lookup in the well, because the output
                // curves may not exist yet.
                destinationParameterSet.SetOutputCurveName(curveEnum, curveFullName);
                destinationParameterSet.SetOutputCurveUse(curveEnum, useCurve);

                //Try to read the next line, so as to re-loop
                curveFileLine = fileReader.ReadLine();
            }
        }

        /// <summary>
        /// The noText argument is not used, and false is always passed on.
        /// </summary>
        public void ReadZones(TextReader zoneReader, bool noText)
        {
            //Wraps call to method defined in the ipp parameters class
            destinationParameterSet.ReadZones(zoneReader, false, destinationParameterSet.NumPara);
        }

        #endregion
    }
}
