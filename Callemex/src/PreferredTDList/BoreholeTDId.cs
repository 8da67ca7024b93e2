/*
 * A pair of integer ids written as XML attributes BH and TD.
 */
using System;
using System.Xml.Serialization;

namespace Callemex.PreferredTDList
{
    [Serializable]
    public class BoreholeTDId
    {
        [XmlAttribute(AttributeName = "BH")]
        public int BoreholeId { get; set; }

        [XmlAttribute(AttributeName = "TD")]
        public int TDId { get; set; }
    }
}
