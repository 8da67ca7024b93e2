using System;
using System.Collections.Generic;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    /// <summary>
    /// An object of an explicitly formatted logical record (RP66-V1, Section 3.2.1.4): its name and
    /// one ValueData per attribute of the record's template, with the template's defaults filled in
    /// for the attributes the object leaves out. Absent attributes have no ValueData.
    /// </summary>
    [Serializable]
    public class ComponentObject : Component
    {
        private OBNAME objectName;
        private ComponentSet template;
        private LogicalFile logicalFile;
        private List<ValueData> values = new List<ValueData>();

        /// <summary>
        /// Reads the role and the object name off the stream; the attributes follow and are read
        /// by the parser against the template.
        /// </summary>
        public override bool Read(DlisStreamReader reader, bool isTemplate)
        {
            bool result = ReadRole(reader, isTemplate);
            this.objectName = reader.ReadOBNAME();
            EndRead(reader);
            return result;
        }

        /// <summary>The first attribute with this label, ignoring case, or null.</summary>
        private ValueData find(string label)
        {
            foreach (ValueData vd in values)
            {
                if (String.Compare(vd.Attribute.Label, label, true) == 0)
                    return vd;
            }
            return null;
        }

        public OBNAME ObjectName
        {
            get { return objectName; }
        }

        public UInt32 Origin
        {
            get { return objectName.Origin; }
        }

        public byte Copy
        {
            get { return objectName.Copy; }
        }

        public string Name
        {
            get { return objectName.Name; }
        }

        /// <summary>The set (template) of the record that holds this object.</summary>
        public ComponentSet Template
        {
            get { return template; }
            set { template = value; }
        }

        public ExplicitLogicalRecordSegmentType Type
        {
            get { return template != null ? template.Type : ExplicitLogicalRecordSegmentType.NotSet; }
        }

        public LogicalFile LogicalFile
        {
            get { return logicalFile; }
            set { logicalFile = value; }
        }

        /// <summary>The object's attributes in template order.</summary>
        public List<ValueData> Values
        {
            get { return values; }
        }

        public ValueList ValueList(string label)
        {
            ValueData vd = find(label);
            return vd != null ? vd.Values : null;
        }

        /// <summary>The first value of the attribute, or null.</summary>
        public object Value(string label)
        {
            ValueList list = ValueList(label);
            return list != null && list.Count > 0 ? list[0] : null;
        }

        public RepresentationCode RepCode(string label)
        {
            ValueData vd = find(label);
            return vd != null ? vd.Attribute.RepresentationCode : RepresentationCode.NotSet;
        }

        /// <summary>The units of the attribute; empty when it has none.</summary>
        public string Units(string label)
        {
            ValueData vd = find(label);
            return vd != null ? vd.Attribute.Units : "";
        }

        /// <summary>The values joined with ", "; empty when the attribute is absent.</summary>
        public string ValueAsString(string label)
        {
            ValueData vd = find(label);
            string result = "";
            if (vd != null)
            {
                foreach (object o in vd.Values)
                {
                    string s = DLISUtils.ValueAsString(vd.Attribute.RepresentationCode, o);
                    result = result == "" ? s : result + ", " + s;
                }
            }
            return result;
        }

        /// <summary>The first value as a number; 0 when the attribute is absent.</summary>
        public double ValueAsDouble(string label)
        {
            ValueData vd = find(label);
            if (vd == null || vd.Values.Count == 0)
                return 0;
            return DLISUtils.ValueAsDouble(vd.Attribute.RepresentationCode, vd.Values[0]);
        }

        public int ValueAsInteger(string label)
        {
            ValueData vd = find(label);
            if (vd == null || vd.Values.Count == 0)
                return 0;
            return DLISUtils.ValueAsInteger(vd.Attribute.RepresentationCode, vd.Values[0]);
        }

        /// <summary>A STATUS value, or a nonzero number, reads as true.</summary>
        public bool ValueAsBoolean(string label)
        {
            object value = Value(label);
            if (value is bool)
                return (bool)value;
            return value != null && ValueAsDouble(label) != 0;
        }

        public DateTime ValueAsDateTime(string label)
        {
            ValueData vd = find(label);
            if (vd == null || vd.Values.Count == 0)
                return DateTime.MinValue;
            return DLISUtils.ValueAsDateTime(vd.Attribute.RepresentationCode, vd.Values[0]);
        }

        /// <summary>"Name (Origin,Copy)".</summary>
        public override string ToString()
        {
            return objectName.ToString();
        }
    }
}
