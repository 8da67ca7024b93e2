using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.FormationTesting.Analysis.Tools
{
    /// <summary>
    /// A formation tester as its tool file (*.ftt) describes it: the kind of test it runs, the
    /// curves it records and the models of the tool and formation whose values the analysis starts
    /// from.
    /// </summary>
    [Serializable]
    public class Tool
    {
        private string _name;
        private TestType _drawdownType;
        private List<ToolInputCurve> _inputCurves = new List<ToolInputCurve>();
        private List<Model> _models = new List<Model>();

        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>The kind of test the tool's pretests make.</summary>
        [XmlAttribute]
        public TestType DrawdownType
        {
            get { return _drawdownType; }
            set { _drawdownType = value; }
        }

        [XmlArrayItem("InputCurve")]
        public List<ToolInputCurve> InputCurves
        {
            get { return _inputCurves; }
            set { _inputCurves = value; }
        }

        [XmlArrayItem("Model")]
        public List<Model> Models
        {
            get { return _models; }
            set { _models = value; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A named set of tool and formation values (probe radius, viscosity, porosity ...).</summary>
    [Serializable]
    public class Model
    {
        private string _name;
        private ModelValueCollection _values = new ModelValueCollection();

        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [XmlArrayItem("Value")]
        public ModelValueCollection Values
        {
            get { return _values; }
            set { _values = value; }
        }

        /// <summary>The model's porosity; an unknown value when the model has none.</summary>
        [XmlIgnore]
        public ModelValue Porosity
        {
            get { return _values.Contains("Porosity") ? _values["Porosity"] : new ModelValue { Name = "Porosity", Value = double.NaN }; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A value of a model, named as the drawdown parameter it supplies, in the unit its symbol names.</summary>
    [Serializable]
    public class ModelValue
    {
        private string _name;
        private double _value = double.NaN;
        private string _units;

        [XmlAttribute]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [XmlAttribute]
        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>The unit's symbol, as the catalogue knows it; empty for a value without unit.</summary>
        [XmlAttribute]
        public string Units
        {
            get { return _units; }
            set { _units = value; }
        }

        [XmlIgnore]
        public Unit Unit
        {
            get { return string.IsNullOrEmpty(_units) ? null : UnitCatalogue.GetUnit(_units); }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} = {1} {2}", Name, Value, Units).Trim();
        }
    }

    /// <summary>The values of a model, by name.</summary>
    [Serializable]
    public class ModelValueCollection : KeyedCollection<string, ModelValue>
    {
        protected override string GetKeyForItem(ModelValue item)
        {
            return item.Name;
        }
    }
}
