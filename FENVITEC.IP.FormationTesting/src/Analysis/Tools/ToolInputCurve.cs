using System;
using FENVITEC.IP.Utils;
using System.Xml.Serialization;

namespace FENVITEC.IP.FormationTesting.Analysis.Tools
{
    ///<summary>
    /// Holds attributes for a tool defined in
    /// ApplicationData/DefaultTool/Tools.xml
    /// </summary>
    [Serializable]
    public class ToolInputCurve
    {
        /// <summary>
        /// All three values bind to XML attributes of the same names, so renaming a property
        /// changes the XML it accepts.
        /// </summary>
        private string _curveName;
        private string _ipCurveName;
        private string _ipCurveType;

        /// <summary>
        /// Returns the tool property name for the input curve.
        /// </summary>
        [XmlAttribute]
        public string CurveName
        {
            get { return _curveName; }
            set { _curveName = value; }
        }

        /// <summary>
        /// Returns the IP recognised curve mnemonic that can be mapped to this tool input curve.
        /// </summary>
        [XmlAttribute]
        public string IPCurveName
        {
            get { return _ipCurveName; }
            set { _ipCurveName = value; }
        }


        /// <summary>
        /// Returns the IP recognised curve type that can be mapped to this tool input curve.
        /// </summary>
        [XmlAttribute]
        public string IPCurveType
        {
            get { return _ipCurveType; }
            set { _ipCurveType = value; }
        }
    }
}
