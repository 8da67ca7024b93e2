/*
 * One item placed on a layout, holding an id, an identifier, a position, a selection flag, a type
 * and the module's property bag. The interface-typed properties are ignored by XmlSerializer;
 * twins with concrete types share the same backing fields and are written under the elements
 * Location and ModuleProperties.
 */
using System;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;
using System.Xml.Serialization;

namespace FENVITEC.IP.GraphicalWorkflow
{
    public class WorkflowLayoutItem : IWorkflowLayoutItem
    {
        private IpPoint _ipPoint;
        private PropertyBag _moduleProperties;

        public WorkflowLayoutItem()
        {
            _moduleProperties = new PropertyBag();
            _ipPoint= new IpPoint();
        }

        public Guid Id { get; set; }

        public string Identifier { get; set; }

        [XmlIgnore]
        public IIpPoint Location
        {
            get { return _ipPoint; }
            // Null becomes a fresh IpPoint; any other IIpPoint must really be an IpPoint or the
            // cast throws InvalidCastException.
            set { _ipPoint = value == null ? new IpPoint() : (IpPoint) value; }
        }

        [XmlElement("Location")]
        public IpPoint LocationSerializable
        {
            get { return _ipPoint; }
            set { _ipPoint = value; }
        }

        public bool IsSingleSelect { get; set; }

        public AppConstants.GraphicalWorkflow.WorkflowLayoutItemType LayoutItemType { get; set; }

        [XmlIgnore]
        public IPropertyBag ModuleProperties 
        { 
            get { return _moduleProperties; }
            // Same rule as Location: null gives an empty PropertyBag, and a bag of another type
            // fails the cast.
            set { _moduleProperties = value == null ? new PropertyBag() : (PropertyBag) value; }
        }

        [XmlElement("ModuleProperties")]
        public PropertyBag ModulePropertiesSerializable
        {
            get { return _moduleProperties; } 
            set { _moduleProperties = value; }
        }
    }
}
