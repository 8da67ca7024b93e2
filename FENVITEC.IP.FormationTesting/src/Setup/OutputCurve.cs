/*
 * Holds the settings for one output curve: its parameter name, base curve name, label, unit and
 * category, data type, and editable, output and visible flags. Every property stores its value
 * directly, except BaseCurveName, which cuts the stored name to 32 characters.
 */
using System.Xml.Serialization;
using System;

using FENVITEC.IP.Database;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Setup
{
    [Serializable]
    public class OutputCurve
    {
        

        private string _parameterName;
        private string _baseCurveName;
        /// <summary>
        /// Label starts as an empty string, while the other fields keep their defaults (null
        /// references and false flags) until set.
        /// </summary>
        private string _label = "";
        private bool _isEditable;
        private CurveDataType _curveDataType;
        private bool _isOutput;
        private Unit _unit;
        private UnitCategory _unitCategory;
        private bool _visible;

        public string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value; }
        }

        public string BaseCurveName
        {
            get { return _baseCurveName; }
            // Names longer than 32 characters keep only characters 0 to 31; for example, a
            // 40-character name stores its first 32. A null value is stored and then throws a
            // NullReferenceException on value.Length.
            set { _baseCurveName = value; if (value.Length>32){_baseCurveName = value.Substring(0,32);} else {_baseCurveName=value;} }
        }

        public bool IsEditable
        {
            get { return _isEditable; }
            set { _isEditable = value; }
        }

       
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public bool IsOutput
        {
            get { return _isOutput; }
            set { _isOutput = value; }
        }

        public Unit Unit
        {
            get { return _unit;}
            set { _unit = value; }
        }

        public CurveDataType CurveDataType
        {
            get { return _curveDataType; }
            set { _curveDataType = value; }
        }

        public UnitCategory UnitCategory
        {
            get { return _unitCategory; }
            set { _unitCategory = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Returning Label makes controls that display items through ToString, such as WinForms
        /// lists, show the curve's label.
        /// </summary>
        public override string ToString() {
            return Label;
        }
    }
}
