/*
 * Loads the output curve definitions from FTOutputCurves.xml in the executing assembly's folder
 * when it is constructed, and keys each curve by its parameter name. Each Parameter element under
 * OutputCurves that has Name, Label and CurveName attributes becomes an OutputCurve. Optional
 * attributes set visibility, output status, unit category and unit. KeyFromLabel maps a display
 * label back to its key.
 */
using System;
using System.Reflection;
using System.IO;

using System.Xml;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using FENVITEC.IP.Database;
using FENVITEC.IP.Core.Debugging;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Setup
{
    [Serializable]
    public class OutputCurveCollection : KeyedCollection<string, OutputCurve>
    {
        private const string configFilename = "FTOutputCurves.xml";

        public OutputCurveCollection()
        {
            // The path is built from the assembly's location, not the current working directory,
            // so the file must sit beside the DLL.
            string configFilePath = System.IO.Path.Combine( System.IO.Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ), configFilename ) ;
            
            // A missing file raises no error and leaves the collection empty.
            if (File.Exists(configFilePath))
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(configFilePath);

                var outputCurveNodes = xmlDoc.SelectNodes("//OutputCurves/Parameter");

                foreach (XmlNode node in outputCurveNodes)
                {
                    // Nodes that lack any of the three required attributes are skipped without
                    // error, so the null checks inside this block always pass for those three.
                    if (node.Attributes["Name"] != null && node.Attributes["Label"] != null && node.Attributes["CurveName"] != null)
                    {
                        OutputCurve curve = new OutputCurve();

                        // IsOutput defaults to true, and only an IsOutput value of "false" (any
                        // case) clears it. Visible stays false unless its value is "true" (any
                        // case).
                        curve.IsOutput = true;

                        if (node.Attributes["Name"] != null)
                        {
                            curve.ParameterName = node.Attributes["Name"].Value;
                        }

                        if (node.Attributes["Label"] != null)
                        {
                            curve.Label = node.Attributes["Label"].Value;
                        }

                        if (node.Attributes["Visible"] != null && node.Attributes["Visible"].Value.ToLower() == "true")
                        {
                            curve.Visible = true;
                        }

                        if (node.Attributes["IsOutput"] != null && node.Attributes["IsOutput"].Value.ToLower() == "false")
                        {
                            curve.IsOutput = false;
                        }
                        
                        if (node.Attributes["CurveName"] != null)
                        {
                            // The value goes through the BaseCurveName setter, so it is cut to 32
                            // characters.
                            curve.BaseCurveName = node.Attributes["CurveName"].Value;
                        }

                        if (node.Attributes["UnitCategory"] != null)
                        {
                            // Enum.Parse ignores case, but an unknown category name throws
                            // ArgumentException, which aborts the whole constructor.
                            curve.UnitCategory =
                                UnitCatalogue.GetCategory(
                                    (UnitCatalogue.UnitCategories)
                                    Enum.Parse(typeof (UnitCatalogue.UnitCategories),
                                               node.Attributes["UnitCategory"].Value, true));
                            
                            // A Units attribute is read only when a UnitCategory attribute is also
                            // present.
                            if (node.Attributes["Units"] != null && curve.UnitCategory != null)
                            {
                                curve.Unit = curve.UnitCategory.GetUnitFromString(node.Attributes["Units"].Value);
                            }
                        }

                        // Add keys the curve through GetKeyForItem, so a repeated Name throws
                        // ArgumentException.
                        Add(curve);
                    }
                }
            }
        }

        protected override string GetKeyForItem(OutputCurve item)
        {
            // Keys compare with the default string comparer, so they are case-sensitive.
            return item.ParameterName;
        }

        /// <summary>
        /// Scans the curves in load order and returns the key of the first curve whose Label
        /// matches exactly. It returns null when none match, so callers must check the result.
        /// </summary>
        public string KeyFromLabel(string label)
        {
            foreach (OutputCurve curve in this)
            {
                if (curve.Label == label)
                {
                    return GetKeyForItem(curve);
                }
            }

            return null;
        }

    }
}
