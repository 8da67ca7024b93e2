/*
 * XML-serialisable flag with a Used attribute and a Divisor attribute that defaults to 10.
 */
using System;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    [Serializable]
    public class DivisorDefinition
    {
        [XmlAttribute("Used")]
        public bool Used;

        [XmlText]
        public bool Value;

        [XmlAttribute("Divisor")]
        public double Divisor = 10;
        
    }
}
