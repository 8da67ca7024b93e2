/*
 * XML-serialisable flag whose value is written as element text, with a separate Used attribute.
 */
using System;
using System.Xml.Serialization;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    [Serializable]
    public class BooleanDefinition
    {
        [XmlAttribute("Used")]
        public Boolean Used;

        [XmlText]
        public Boolean Value = false;
    }
}
