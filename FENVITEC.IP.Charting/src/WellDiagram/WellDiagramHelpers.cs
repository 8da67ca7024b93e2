/*
 * Supporting types for well diagram tracks. WellDiagramTrackHeaderItemHelper bundles the plot
 * element, curve, shading settings and section for one header entry.
 * WellDiagramTrackHeaderItemHelperList buckets those entries by palette file and scale range.
 * WellDiagramTrackSettings is an XML-serializable per-track setting set with deep clone and string
 * round trip. WellDiagramTubeHelper orders tubes into a connected string by matching end depths.
 */
namespace FENVITEC.IP.Charting.WellDiagram
{
    using System.Collections.Generic;
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using System.Text;
    using FENVITEC.IP.Utils;
    using FENVITEC.IP.API;
    using PRIRORA.Common.WellDiagrams.Data;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces;
    using PRIRORA.Common.WellDiagrams.Data.Interfaces.Rendering;

    public class WellDiagramTrackHeaderItemHelper
    {
        public IPlotElement PlotElement { get; set; }

        public ICurve PlotElementCurve { get; set; }

        public string CurveDisplayName { get; set; }

        public IShadingPlotSettings ShadingSettings { get; set; }

        public ICylindricalSection CylindricalSection { get; set; }

        public bool ShowLegend { get; set; }
    }

    public class WellDiagramTrackHeaderItemHelperList : List<WellDiagramTrackHeaderItemHelper>
    {
        /// <summary>
        /// Rebuilt from scratch on each Group call, and empty until Group first runs.
        /// </summary>
        private Dictionary<string, List<WellDiagramTrackHeaderItemHelper>> distinctPalettes;

        public WellDiagramTrackHeaderItemHelperList()
        {
            this.distinctPalettes = new Dictionary<string, List<WellDiagramTrackHeaderItemHelper>>();
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so what a caller holds changes at the next
        /// Group call.
        /// </summary>
        public Dictionary<string, List<WellDiagramTrackHeaderItemHelper>> Palettes
        {
            get
            {
                return this.distinctPalettes;
            }
        }

        public void Group()
        {
            // Clearing first means repeated calls never double-count entries.
            this.distinctPalettes.Clear();
            foreach (var data in this)
            {
                string key;
                // Entries that are null, have no shading settings or hide their legend all go to
                // one "NoData" bucket, so null items are kept rather than dropped.
                if (data != null && data.ShadingSettings != null && data.ShowLegend)
                {
                    // The key joins palette file, minimum and maximum with no separator; for
                    // example "spec.pal" with 0 and 10 gives "spec.pal010".
                    key = string.Format("{0}{1}{2}", data.ShadingSettings.PaletteFileName, data.ShadingSettings.MinimumScaleValue, data.ShadingSettings.MaximumScaleValue);
                }
                else
                {
                    key = "NoData";
                }

                // The first item with a key creates its bucket and later ones are appended, so
                // order within a bucket follows list order.
                if (!this.distinctPalettes.ContainsKey(key))
                {
                    this.distinctPalettes.Add(key, new List<WellDiagramTrackHeaderItemHelper>() { data });
                }
                else
                {
                    this.distinctPalettes[key].Add(data);
                }
            }
        }
    }

    /// <summary>
    /// The parameterless constructor and the public settable properties let XmlSerializer build and
    /// fill instances.
    /// </summary>
    [Serializable]
    public class WellDiagramTrackSettings
    {
        private WellDiagramDisplaySettings displaySettings;

        public string WellDiagramGuid { get; set; }

        public string WellDiagramName { get; set; }

        public bool WellDiagramVisible { get; set; }

        public WellDiagramDisplaySettings DisplaySettings
        {
            get 
            {
                // Creates default display settings on first read, so the getter never returns
                // null, even after null was assigned.
                return this.displaySettings ?? (this.displaySettings = new WellDiagramDisplaySettings());
            }

            set
            {
                this.displaySettings = value;
            }
        }

        public WellDiagramTrackSettings()
        { 
        }

        public WellDiagramTrackSettings(string wellDiagramGuid, string wellDiagramName, bool wellDiagramVisible, WellDiagramDisplaySettings selectedPlotElements)
        {
            WellDiagramGuid = wellDiagramGuid;
            WellDiagramName = wellDiagramName;
            WellDiagramVisible = wellDiagramVisible;
            DisplaySettings = selectedPlotElements;
        }

        /// <summary>
        /// Copies by serializing to XML in memory and reading the result back, so the copy shares
        /// no objects with this instance.
        /// </summary>
        public WellDiagramTrackSettings DeepClone()
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(WellDiagramTrackSettings));
                serializer.Serialize(memoryStream, this);
                // Rewinds the stream; otherwise Deserialize would start reading at the end of the
                // written data.
                memoryStream.Position = 0;
                return serializer.Deserialize(memoryStream) as WellDiagramTrackSettings;
            }
        }

        public string GetAsXML()
        {
            return PlotFriendlyXmlSerialization.SerializeAsXML(this);
        }

        public static WellDiagramTrackSettings ParseFromXml(string xml)
        {
            // This instance only supplies the type for the serializer and is replaced by the
            // deserialized one.
            WellDiagramTrackSettings settings = new WellDiagramTrackSettings();

            // GetAsXML writes through PlotFriendlyXmlSerialization; parsing runs DeEscapeValues
            // from the same helper on the text before XmlSerializer reads it.
            xml = PlotFriendlyXmlSerialization.DeEscapeValues(xml);
            XmlSerializer si = new XmlSerializer(settings.GetType());

            // The text is encoded as UTF-8 before deserializing.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                settings = (WellDiagramTrackSettings)si.Deserialize(stream);
            }

            return settings;
        }
    }

    public static class WellDiagramTubeHelper
    {
        /// <summary>
        /// Orders tubes by inserting them one at a time. Each tube goes just above the first placed
        /// tube whose top equals its bottom, or just below the first whose bottom equals its top,
        /// and depths are compared exactly. For example, input B(100-200), A(0-100), C(200-300)
        /// gives [B], then [A,B], then [A,B,C].
        /// </summary>
        public static List<ITube> OrderTubesByString(List<ITube> unordered)
        {
            List<ITube> ordered = new List<ITube>();
            foreach (ITube toAdd in unordered)
            {
                var added = false;
                for (int i = 0; i < ordered.Count; i++)
                {
                    if (ordered[i].TopDepth == toAdd.BottomDepth)
                    {
                        ordered.Insert(i, toAdd);
                        added = true;
                        break;
                    }
                    else if (!added && ordered[i].BottomDepth == toAdd.TopDepth)
                    {
                        ordered.Insert(i + 1, toAdd);
                        added = true;
                        break;
                    }
                }

                // A tube that touches none already placed, including the first one, is appended at
                // the end; empty input gives an empty list.
                if (!added)
                {
                    ordered.Add(toAdd);
                }
            }

            return ordered;
        }
    }
}
