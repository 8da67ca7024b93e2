using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using FENVITEC.IP.Utils;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
using FENVITEC.IP.Services.Interfaces.PolarPlot;
using FENVITEC.IP.Services.Interfaces.Internal.WellDiagramCrossSection;

using FENVITEC.IP.Charting.PolarPlot;

namespace FENVITEC.IP.Charting.Services
{
    /// <summary>
    /// Implements the Well Diagram Cross Section services.
    /// </summary>
    public class WellDiagramCrossSectionInternalService : IWellDiagramCrossSectionInternalService
    {
        #region IWellDiagramCrossSectionInternalService Members

        /// <summary>
        /// Creates a HardCopySettings object which implements the IHardCopySettings interface.
        /// </summary>
        /// <returns></returns>
        public IHardCopySettings CreateHardCopySettings()
        {
            return new HardCopySettings();
        }

        public IPolarPlotDrawingSettings CreatePolarPlotDrawingSettings()
        {
            return new PolarPlotDrawingSettings();
        }


        /// <summary>
        /// Serializes the specified IHardCopySettings interface into an XML element.
        /// </summary>
        /// <param name="hardCopySettings"></param>
        /// <returns></returns>
        public XmlNode SerializeHardCopySettings(IHardCopySettings hardCopySettings)
        {
            string xmlStr = PlotFriendlyXmlSerialization.SerializeAsXML(hardCopySettings);
            xmlStr = PlotFriendlyXmlSerialization.DeEscapeValues(xmlStr);

            // Otherwise we get a validation error on the deserialization
            xmlStr = xmlStr.Replace("WellDiagramInteractionSettings", "HardCopySettings");

            XmlDocument doc = new XmlDocument();
            // With no resolver and, when loading, DTDs ignored, no outside documents or entities
            // are fetched while parsing.
            doc.XmlResolver = null;
            doc.LoadXml(xmlStr);
            XmlNode serializedNode = doc.DocumentElement;

            return serializedNode;
        }

        /// <summary>
        /// Deserializes the specified XML node into an IHardCopySettings interface.
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public IHardCopySettings DeserializeHardCopySettings(XmlNode xmlNode)
        {
            string xmlStr;

            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter writer = new XmlTextWriter(sw))
                {
                    xmlNode.WriteTo(writer);
                }

                xmlStr = sw.ToString();
            }

            // Set it up so we always return something.
            IHardCopySettings retValue = new FENVITEC.IP.Charting.HardCopySettings();

            // Nothing shows up during ShowSavedSettings if the conditional return is in here.
            if (string.IsNullOrEmpty(xmlStr))
            {
                return retValue;
            }

            xmlStr = PlotFriendlyXmlSerialization.DeEscapeValues(xmlStr);

            XmlSerializer xmlSerializer = new XmlSerializer(
                retValue.GetType(),
                new XmlRootAttribute("HardCopySettings"));

            // The text is read directly as characters, so no character is altered before parsing.
            using (StringReader ms = new StringReader(xmlStr))
            using (XmlReader reader = XmlReader.Create(ms, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                // If the result does not cast to the interface, null is returned rather than the
                // default object.
                retValue = xmlSerializer.Deserialize(reader) as IHardCopySettings;
                return retValue;
            }
        }

        /// <summary>
        /// Serializes the specified PolarPlotDrawingSettings interface into an XML element.
        /// </summary>
        /// <returns></returns>
        public XmlNode SerializePolarPlotDrawingSettings(IPolarPlotDrawingSettings polarPlotDrawingSettings)
        {
            string xmlStr = PlotFriendlyXmlSerialization.SerializeAsXML(polarPlotDrawingSettings);
            xmlStr = PlotFriendlyXmlSerialization.DeEscapeValues(xmlStr);

            // Otherwise we get a validation error on the deserialization
            xmlStr = xmlStr.Replace("WellDiagramInteractionSettings", "PolarPlotDrawingSettings");

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlStr);
            XmlNode serializedNode = doc.DocumentElement;

            return serializedNode;
        }

        /// <summary>
        /// Deserializes the specified XML node into an PolarPlotDrawingSettings interface.
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <returns></returns>
        public IPolarPlotDrawingSettings DeserializePolarPlotDrawingSettings(XmlNode xmlNode)
        {
            string xmlStr;

            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter writer = new XmlTextWriter(sw))
                {
                    xmlNode.WriteTo(writer);
                }

                xmlStr = sw.ToString();
            }

            IPolarPlotDrawingSettings retValue = new PolarPlotDrawingSettings();

            // Nothing shows up during ShowSavedSettings if the conditional return is in here.
            if (string.IsNullOrEmpty(xmlStr))
            {
                return retValue;
            }

            xmlStr = PlotFriendlyXmlSerialization.DeEscapeValues(xmlStr);

            XmlSerializer xmlSerializer = new XmlSerializer(
                retValue.GetType(),
                new XmlRootAttribute("PolarPlotDrawingSettings"));

            // Read directly as characters, as in DeserializeHardCopySettings, so no character is lost.
            using (StringReader ms = new StringReader(xmlStr))
            using (XmlReader reader = XmlReader.Create(ms, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                retValue = xmlSerializer.Deserialize(reader) as IPolarPlotDrawingSettings;
                return retValue;
            }
        }

        public void SaveGraphicAsFile(IHardCopyPlot plot, string fileName)
        {
            HardCopyPlotCompositor.SaveGraphicAsFile(plot, fileName);
        }

        #endregion // IWellDiagramCrossSectionInternalService Members
    }
}
