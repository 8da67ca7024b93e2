/*
 * Loads, validates and deserialises pad definitions from XML files. Files are checked against the
 * ImageToolPad.xsd schema with the image tool namespace and a root element named pad. One shared
 * instance is exposed through Instance, and the private constructor stops others from being made.
 */
using System.Xml;
using System.Xml.Serialization;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    /// <summary>
    /// A factory class responsible for creating and loading image tool pads.
    /// </summary>
    public class PadFactory : AbstractFactory<Pad>
    {
        #region Public Constants
        public const string SchemaFilename = "ImageToolPad.xsd";
        #endregion

        #region Public Static Properties
        public static readonly PadFactory Instance = new PadFactory();
        #endregion

        #region Constructor
        private PadFactory()
        { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Loads a new pad from disk.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public override Pad Load(string filename, string schemaFolder)
        {
            return base.Load(filename, schemaFolder, SchemaFilename, "http://www.InteractivePetrophysics.com/ImageTool", "pad");
        }

        public override bool Validate(string filename, string schemaFolder)
        {
            return base.Validate(filename, schemaFolder, SchemaFilename, "http://www.InteractivePetrophysics.com/ImageTool", "pad");
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// The namespace is stripped before XmlSerializer reads the fragment, and external
        /// resolution is switched off on the reader. Fixup gets a null Arm because a pad loaded
        /// from its own file has no owning arm yet; the cast selects the Arm overload.
        /// </summary>
        protected override Pad DeserialiseFromXml(XmlDocument xml)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Pad));
            using (XmlTextReader reader = new XmlTextReader(
                GetXmlFragmentWithoutNamespace(xml, "http://www.InteractivePetrophysics.com/ImageTool"),
                XmlNodeType.Document,
                new XmlParserContext(null, null, null, XmlSpace.None)))
            {
                reader.XmlResolver = null;
                Pad pad = (Pad)xs.Deserialize(reader);
                pad.Fixup((Arm)null);
                return pad;
            }
        }
        #endregion
    }
}
