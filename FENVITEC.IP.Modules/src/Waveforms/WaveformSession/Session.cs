/*
 * Holds one waveform-processing session: the defined tool, the well, the acoustic zone set,
 * template parameters per mode, per-zone copies of those parameters, anisotropy parameters and the
 * output curves. Store writes one root element whose children are, in order, the XML-serialized
 * session attributes, the tool, each template mode, each zone's parameter set, an anisotropy
 * wrapper and each output curve. Load walks those children by element name and needs the session
 * element to come first. SetDefinedTool seeds the templates and clones them per zone;
 * UpdateZonalModeParameters and SyncZonalParametersToZonesLoaded keep the zone dictionaries keyed
 * by current zone IDs. The COM-facing GetNext methods use stored enumerators that must be reset
 * before first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Events;
using FENVITEC.IP.Modules.Waveforms.Tools;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.Services.Interfaces;

// The classes here are used to create an XML file "Session" that contains the configuration
// that is used to run the processing during a Saslgui run. The Session will be used to replace
// the saslgui.cmd file for remote processing.
namespace FENVITEC.IP.Modules.Waveforms.WaveformSession
{
    /// <summary>
    /// XmlSerializer writes only public read/write members not marked XmlIgnore, so the session
    /// element carries scalar settings and the rest is written by hand in Store.
    /// ClassInterfaceType.None means COM clients see only IWaveformSession.
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof(IWaveformSession))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Session : IWaveformSession
    {
        /// <summary>
        /// The setter replaces this whole list rather than merging into it.
        /// </summary>
        private List<string> _firstBreakModes = new List<string> {"Compressional", "Shear", "Stoneley", "LeakyP", "Flexural"};
        private string _slownessUnits = "us/ft";
        /// <summary>
        /// This is the zone set name searched for, or created, by selectOrCreateAcousticZoneSet.
        /// Change it before that method runs for it to have any effect.
        /// </summary>
        private string _defaultZoneSetName = "Acoustic";
        private bool _processSelectedZones = true;
        /// <summary>
        /// This is a private field, so the serializer skips it. Store writes the tool through
        /// AsXMLDocument, and Load restores it from the acousticwaveformdefinedtool element.
        /// </summary>
        private DefinedTool _tool;
        /// <summary>
        /// The keys are zone IDs while the session runs. Load first keys these entries by
        /// ZoneParameter.ZoneName, and SyncZonalParametersToZonesLoaded then re-keys them by zone
        /// ID.
        /// </summary>
        [XmlIgnore] public Dictionary<string, ZoneParameter> ZonalModeParameters = new Dictionary<string, ZoneParameter>();
        /// <summary>
        /// The keys are zone IDs while the session runs. Store writes each entry with ModeName set
        /// to the zone's display name, and Load keys the entries by that name until
        /// SyncZonalParametersToZonesLoaded re-keys them by ID.
        /// </summary>
        [XmlIgnore] public Dictionary<string, ModeParameter> ZonalAnisoParameters = new Dictionary<string, ModeParameter>();
        /// <summary>
        /// SetDefinedTool copies this from tool.ID, so the stored session can name its tool even
        /// without the tool element.
        /// </summary>
        [XmlAttribute] public Guid DefinedToolID = Guid.Empty;
        /// <summary>
        /// It is set only after a successful Store or a Load that found a session element.
        /// </summary>
        [XmlIgnore] public string FileName = "";
        [XmlIgnore] public List<string> DeletedModes = new List<string>();
        /// <summary>
        /// It stays null until the OutputCurves getter builds it from the tool or Load adds the
        /// first stored curve.
        /// </summary>
        private List<OutputCurve> _outputCurves;
        private IWell _well;

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string CurveSet { get; set; }

        [XmlAttribute]
        public string OutputCurveSet { get; set; }

        [XmlIgnore]
        public IZoneSet AcousticZoneSet { get; set; }

        [XmlIgnore]
        public string ActiveZoneName { get; set; }

        /// <summary>
        /// This is the template: its ZoneParameters list holds one ModeParameter per tool mode.
        /// Each zone entry in ZonalModeParameters is a clone of it made through Clone(displayName,
        /// id).
        /// </summary>
        [XmlIgnore]
        public ZoneParameter ModeParameters { get; set; }

        /// <summary>
        /// This is the anisotropy template. SetDefinedTool builds it from the "XX" mode, and after
        /// a reset GetNextParameters returns it before the mode list.
        /// </summary>
        [XmlIgnore]
        public ModeParameter AnisoModeParameters { get; set; }

        [XmlIgnore]
        public bool ProcessSelectedZones{ get { return _processSelectedZones; } set { _processSelectedZones = value; } }

        /// <summary>
        /// Both constructors create ModeParameters, so this works on any newly constructed session.
        /// </summary>
        [XmlIgnore]
        public bool AnisotropyPossible { get { return ModeParameters.AnisotropyPossible(); } }
        [XmlIgnore]
        public string MostRecentActiveTab { get; set; }
        [XmlIgnore]
        public string DefaultZoneSetName {  get { return _defaultZoneSetName; } set { _defaultZoneSetName = value; } }

        [XmlAttribute] public string SlownessUnits {get { return _slownessUnits; }  set { _slownessUnits = value; }}

        [XmlAttribute]
        public List<string> FirstBreakModes { get { return _firstBreakModes; } set { _firstBreakModes = value; } }



        /// <summary>
        /// The XmlSerializer uses this constructor on Load. It creates ModeParameters because that
        /// member is XmlIgnore, and the ModeParameter branch of Load appends to its list straight
        /// after deserialization.
        /// </summary>
        public Session()
        {
            ModeParameters = new ZoneParameter();
        }

        /// <summary>
        /// The order matters. _well must be set before selectOrCreateAcousticZoneSet can find or
        /// create the zone set, and SetDefinedTool then clones the template parameters into every
        /// zone of that set.
        /// </summary>
        public Session(DefinedTool tool, IWell well)
        {
            // Store treats this exact name as a placeholder and replaces it with the file name.
            Name = "New Session";
            _well = well;
            selectOrCreateAcousticZoneSet(_defaultZoneSetName);
            SetDefinedTool(tool, well, true);
            if (well != null)
            {
                // The depth limits start as the full extent of the well's depth curve.
                MinDepth = _well.DepthCurve.TopDepth;
                MaxDepth = _well.DepthCurve.BottomDepth;
                WellMinDepth = MinDepth;
                WellMaxDepth = MaxDepth;
            }
        }

        // Save the structure to a file 
        public static bool Store(string fileName, Session session)
        {
            // Any failure, including a null tool or a null zone set, is rethrown as a new
            // exception that prefixes the message and keeps the original as InnerException.
            try {
                // For example, a session still named "New Session" stored as "Deep.xml" becomes
                // "Deep".
                if (session.Name == "New Session") {
                    session.Name = Path.GetFileNameWithoutExtension(fileName);
                }
                // Clearing the attributes lets a read-only file be deleted. The delete is needed
                // because the later FileStream uses FileMode.CreateNew, which fails if the file
                // exists.
                if (File.Exists(fileName)) {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }

                XmlDocument document = new XmlDocument();
                XmlElement element = document.CreateElement("AcousticWaveformSession");
                document.AppendChild(element);

                // The serializer writes into a MemoryStream that is left positioned at its end, so
                // the position is reset to 0 before reading. ReadToEnd copies the text out before
                // the reader disposes the stream.
                XmlSerializer serializer = new XmlSerializer(typeof(Session));
                XmlDocument subDoc = new XmlDocument();
                using (var stream = new MemoryStream()) {
                    serializer.Serialize(stream, session);
                    string xml = "";
                    using (var sr = new StreamReader(stream)) {
                        stream.Position = 0;
                        xml = sr.ReadToEnd();
                    }
                    subDoc.LoadXml(xml);
                }
                // A node from another XmlDocument cannot be appended directly, so it is
                // deep-imported into the output document first.
                XmlNode node = document.ImportNode(subDoc.DocumentElement, true);
                element.AppendChild(node);
                // These two lines strip the xsi and xsd namespace declarations that XmlSerializer
                // adds to each fragment, so the fragments do not carry their own declarations.
                node.Attributes.Remove(node.Attributes["xmlns:xsi"]);
                node.Attributes.Remove(node.Attributes["xmlns:xsd"]);

                // The tool becomes the second child, and Load finds it by the
                // acousticwaveformdefinedtool name compared case-insensitively. A null _tool
                // throws here and lands in the catch.
                XmlDocument dtstore = session._tool.AsXMLDocument();
                node = document.ImportNode(dtstore.DocumentElement, true);
                element.AppendChild(node);
                node.Attributes.Remove(node.Attributes["xmlns:xsi"]);
                node.Attributes.Remove(node.Attributes["xmlns:xsd"]);
                node.Attributes.Remove(node.Attributes["xmlns"]);

                // Each template mode is written as its own top-level element. Load recognises
                // these by the ModeParameter type name and appends them back to ModeParameters.
                foreach (ModeParameter mode in session.ModeParameters.ZoneParameters) {
                    XmlDocument modestore = ModeParameter.GetXMLDoc(mode);
                    XmlNode xnode = document.ImportNode(modestore.DocumentElement, true);
                    element.AppendChild(xnode);
                    xnode.Attributes.Remove(xnode.Attributes["xmlns:xsi"]);
                    xnode.Attributes.Remove(xnode.Attributes["xmlns:xsd"]);
                }

                // Load expects each zone's set under an element named acousticwaveformsessionzone,
                // compared case-insensitively, and keys it by ZoneName.
                foreach (KeyValuePair<string, ZoneParameter> zone in session.ZonalModeParameters) {
                    XmlDocument modestore = zone.Value.GetXMLDoc();
                    XmlNode xnode = document.ImportNode(modestore.DocumentElement, true);
                    element.AppendChild(xnode);
                    xnode.Attributes.Remove(xnode.Attributes["xmlns:xsi"]);
                    xnode.Attributes.Remove(xnode.Attributes["xmlns:xsd"]);
                }

                // The wrapper is appended even when there are no anisotropy entries, so Load then
                // meets an element with no children.
                XmlNode ZonalAniso = document.CreateElement("AcousticWaveformSessionAnisotropyZone");
                foreach (KeyValuePair<string, ModeParameter> kvp in session.ZonalAnisoParameters) {
                    foreach (IZone z in session.AcousticZoneSet.Zones) {
                        // The ModeName is briefly swapped to the matching zone's display name so
                        // that the stored element records its zone. If no zone ID matches the key,
                        // the ModeName is left unchanged for the snapshot.
                        if (z.ID == kvp.Key) {
                            kvp.Value.ModeName = z.DisplayName;
                        }
                    }
                    XmlDocument modestore = ModeParameter.GetXMLDoc(kvp.Value);
                    // The snapshot has already been taken, so the live object gets its
                    // "Anisotropy" name back.
                    kvp.Value.ModeName = "Anisotropy";

                    XmlNode xnode = document.ImportNode(modestore.DocumentElement, true);
                    ZonalAniso.AppendChild(xnode);
                    xnode.Attributes.Remove(xnode.Attributes["xmlns:xsi"]);
                    xnode.Attributes.Remove(xnode.Attributes["xmlns:xsd"]);
                }
                element.AppendChild(ZonalAniso);

                // Reading OutputCurves here can build the default curve list from the tool if none
                // exists yet.
                foreach (OutputCurve curve in session.OutputCurves) {
                    XmlDocument curveXml = OutputCurve.GetXMLDoc(curve);
                    XmlNode xnode = document.ImportNode(curveXml.DocumentElement, true);
                    element.AppendChild(xnode);
                    xnode.Attributes.Remove(xnode.Attributes["xmlns:xsi"]);
                    xnode.Attributes.Remove(xnode.Attributes["xmlns:xsd"]);
                }


                // These declarations go on the root only, after the child fragments have had
                // theirs removed.
                XmlAttribute schema = document.CreateAttribute("xmlns:xsi");
                schema.Value = "http://www.w3.org/2001/XMLSchema-instance";
                element.Attributes.Append(schema);

                XmlAttribute noNamespaceSchema = document.CreateAttribute("xmlns");
                noNamespaceSchema.Value = "http://www.w3.org/2001/XMLSchema-instance";
                element.Attributes.Append(noNamespaceSchema);

                // WriteContentTo writes the document's children (the root element), and no XML
                // declaration is added. Flush is needed because the StreamWriter and XmlTextWriter
                // are never disposed, and fs.Close runs before the using block ends. FileName is
                // set only once the write has succeeded.
                using (FileStream fs = new FileStream(fileName, FileMode.CreateNew)) {
                    StreamWriter sw = new StreamWriter(fs);
                    XmlTextWriter xmlWriter = new XmlTextWriter(sw);
                    xmlWriter.Formatting = Formatting.Indented;
                    document.WriteContentTo(xmlWriter);
                    xmlWriter.Flush();
                    fs.Close();
                    session.FileName = fileName;
                    return true;
                }
            }
            catch(Exception x) {
                throw new Exception("Error storing Session:" + Environment.NewLine + x.Message, x);
            }
        }

        // Load a structure from an XML file
        public static Session Load(string fileName)
        {
            // A missing file is not an error: the method returns null without throwing.
            Session session = null;
            try {
                if (File.Exists(fileName)) {
                    using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
                        using (XmlReader xr = XmlReader.Create(fs)) {
                            XmlDocument document = new XmlDocument();
                            document.Load(xr);
                            // Children are handled in document order. The mode, zone, anisotropy
                            // and curve branches skip silently while session is still null, and
                            // the tool branch writes straight into session, so the session element
                            // must precede the others, as Store writes it.
                            foreach (XmlNode child in document.DocumentElement.ChildNodes) {
                                // The comparison is against the lower-cased type name, so
                                // "session" in any letter case matches.
                                if (child.Name.ToLower() == typeof(Session).Name.ToLower()) {
                                    // WFGlobal.RemoveNamespacesFromXml strips namespaces before
                                    // deserializing. MoveToContent puts the reader on the root
                                    // element so that Deserialize starts there.
                                    string rawXml = WFGlobal.RemoveNamespacesFromXml(child.OuterXml);
                                    using (XmlReader subxr = XmlReader.Create(new StringReader(rawXml))) {
                                        subxr.MoveToContent();

                                        // The as cast yields null rather than throwing if the
                                        // result is not a Session.
                                        session = new XmlSerializer(typeof(Session)).Deserialize(subxr) as Session;
                                    }
                                }
                                else if (child.Name.ToLower() == "acousticwaveformdefinedtool") {
                                    string rawXml = WFGlobal.RemoveNamespacesFromXml(child.OuterXml);
                                    XmlDocument subdoc = new XmlDocument();
                                    subdoc.LoadXml(rawXml);

                                    session._tool = DefinedTool.LoadFromXmlDocument(subdoc);
                                }
                                else if (child.Name.ToLower() == typeof(ModeParameter).Name.ToLower()) {
                                    if (session != null) {
                                        string rawXml = WFGlobal.RemoveNamespacesFromXml(child.OuterXml);
                                        using (XmlReader subxr = XmlReader.Create(new StringReader(rawXml))) {
                                            subxr.MoveToContent();

                                            ModeParameter param = new XmlSerializer(typeof(ModeParameter)).Deserialize(subxr) as ModeParameter;
                                            if (param != null) {
                                                // This appends to the ModeParameters list made by
                                                // the parameterless constructor, which rebuilds the
                                                // template list in stored order.
                                                session.ModeParameters.ZoneParameters.Add(param);
                                            }
                                        }
                                    }
                                }
                                else if (child.Name.ToLower() == "acousticwaveformsessionzone") {
                                    if (session != null) {
                                        string rawXml = WFGlobal.RemoveNamespacesFromXml(child.OuterXml);
                                        XmlDocument subxml = new XmlDocument();
                                        subxml.LoadXml(rawXml);

                                        ZoneParameter zp = ZoneParameter.LoadFromXmlDocument(subxml);
                                        // The key is ZoneName, not a zone ID. Two stored zones
                                        // with the same name make Dictionary.Add throw, and that
                                        // exception is wrapped by the catch.
                                        session.ZonalModeParameters.Add(zp.ZoneName, zp);

                                    }
                                }
                                else if (child.Name.ToLower() == "acousticwaveformsessionanisotropyzone") {
                                    if (session != null) {
                                        string rawXml = WFGlobal.RemoveNamespacesFromXml(child.OuterXml);
                                        XmlDocument subxml = new XmlDocument();
                                        subxml.LoadXml(rawXml);

                                        // Each child of the wrapper is one ModeParameter, keyed by
                                        // its ModeName. Store set that name to the zone's display
                                        // name, so a name shared by two zones throws on Add.
                                        foreach (XmlNode node in subxml.DocumentElement.ChildNodes) {
                                            using (XmlReader subxr = XmlReader.Create(new StringReader(node.OuterXml))) {
                                                subxr.MoveToContent();

                                                ModeParameter param = new XmlSerializer(typeof(ModeParameter)).Deserialize(subxr) as ModeParameter;
                                                if (param != null) {
                                                    session.ZonalAnisoParameters.Add(param.ModeName, param);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (child.Name.ToLower() == typeof(OutputCurve).Name.ToLower()) {
                                    if (session != null) {
                                        // Creating the list here means the lazy default build in
                                        // OutputCurves never runs for a session that stored any
                                        // curves.
                                        if (session._outputCurves == null) {
                                            session._outputCurves = new List<OutputCurve>();
                                        }
                                        string rawXml = WFGlobal.RemoveNamespacesFromXml(child.OuterXml);
                                        using (XmlReader subxr = XmlReader.Create(new StringReader(rawXml))) {
                                            subxr.MoveToContent();

                                            OutputCurve curve = new XmlSerializer(typeof(OutputCurve)).Deserialize(subxr) as OutputCurve;
                                            if (curve != null) {
                                                session._outputCurves.Add(curve);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The name is reset from the file name, so a renamed file loads under its new name
                // and any stored Name attribute is replaced.
                if (session != null) {
                    session.FileName = fileName;
                    session.Name = Path.GetFileNameWithoutExtension(fileName);
                }
                return session;
            }
            catch(Exception x) {
                // Exceptions from the file, the XML or the dictionaries are all rethrown with the
                // original kept as InnerException.
                throw new Exception("Error loading Defined Tool:" + Environment.NewLine + x.Message, x);
            }
        }

        // Save an exctract of the results to a CSV file for external programs.
        public static bool SaveCSV(string fileName, Session session)
        {
            // Any exception, not only a locked file, is caught by the bare catch below, which
            // shows the same message box and returns false. The layout has a well header, one
            // block per zone listing every mode, one block per template mode listing every zone,
            // and a final anisotropy block with one row per zone.
            try {
                if (File.Exists(fileName)) {
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }

                List<string> output = new List<string>();

                //Well
                output.Add("Well Name:," + session.Well.WellAttribute["ExportWellName"] + ", (" + session.ToolName + ")");
                // The unit label comes from DefaultCurveSet.DepthCurve, while the depth values
                // come from Well.DepthCurve.
                output.Add("Well Top Depth (" + session.Well.DefaultCurveSet.DepthCurve.Units + ")," + session.Well.DepthCurve.TopDepth);
                output.Add("Well Bottom Depth (" + session.Well.DefaultCurveSet.DepthCurve.Units + ")," + session.Well.DepthCurve.BottomDepth);
                output.Add("");
                output.Add("Semblance Processing Parameters:, (Sorted by Zone)");


                ZoneParameter zp = null;

                foreach (IZone zone in session.AcousticZoneSet.Zones) {
                    output.Add("Zone Name:," + zone.DisplayName);
                    // The "0.####" format keeps up to four decimals and drops trailing zeros. For
                    // example, 1234.50000 prints as "1234.5" and 1000 as "1000".
                    output.Add("Zone Top (" + session.Well.DefaultCurveSet.DepthCurve.Units + ")," + zone.TopDepth.ToString("0.####"));
                    output.Add("Zone Bottom (" + session.Well.DefaultCurveSet.DepthCurve.Units+ ")," + zone.BottomDepth.ToString("0.####"));
                    // Passing true returns only the column header row for the per-zone block.
                    output.Add(DistillByZone(null, null, true));

                    // TryGetValue sets zp to null when the zone ID has no entry.
                    session.ZonalModeParameters.TryGetValue(zone.ID, out zp);

                    foreach (ModeParameter parameter in zp.ZoneParameters) {
                        output.Add(DistillByZone(zone, parameter, false));
                    }
                    output.Add("");
                }
                // This second section turns the data around: for each template mode, one row per
                // zone whose parameters carry the same ModeName.
                foreach (ModeParameter template in session.ModeParameters.ZoneParameters) {
                    output.Add("Semblance Processing Parameters:," + template.ModeName + " Mode");
                    output.Add(DistillByMode(null, null, true));
                    foreach (IZone zone in session.AcousticZoneSet.Zones) {
                        session.ZonalModeParameters.TryGetValue(zone.ID, out zp);
                        foreach (ModeParameter parameter in zp.ZoneParameters) {
                            if (parameter.ModeName == template.ModeName) {
                                output.Add(DistillByMode(zone, parameter, false));
                            }
                        }
                    }
                    output.Add("");
                }
                output.Add("Anisotropy Processing Parameters:");
                output.Add(DistillByMode(null, null, true));

                ModeParameter ap = null;

                // When a zone has no anisotropy entry, ap is null and DistillByMode writes only
                // the zone's name and depths.
                foreach (IZone zone in session.AcousticZoneSet.Zones) {
                        session.ZonalAnisoParameters.TryGetValue(zone.ID, out ap);
                        
                        string xx = DistillByMode(zone, ap, false);

                        output.Add(xx);
                }

                // WriteAllLines creates the file or overwrites it, one list entry per line.
                File.WriteAllLines(fileName, output);
                return true;
            }
            catch  {
                System.Windows.Forms.MessageBox.Show("File appears to be in use (Is it already open in another program?)", "Error Writing File", System.Windows.Forms.MessageBoxButtons.OK);
                return false;
            }
         }


        // Used when preparing parameters for a "crossplot"
        private void PreenUnusedZonalParameters(List<string> zoneIDs)
        {
            // The keys are gathered first and removed afterwards, because removing from a
            // Dictionary while enumerating it throws InvalidOperationException. Anisotropy entries
            // are removed only when AnisotropyPossible is true.
            List<string> doomed = new List<string>();
            foreach(KeyValuePair<string, ZoneParameter> zone in ZonalModeParameters) {
                if(zoneIDs.FindIndex(t => t == zone.Key) < 0) {
                    doomed.Add(zone.Key);
                }
            }
            foreach (string id in doomed) {
                ZonalModeParameters.Remove(id);
                if(AnisotropyPossible) {
                    ZonalAnisoParameters.Remove(id);
                }
            }
        }


        // Used when preparing parameters for a "crossplot"
        private void AddDefaultZonalParameters(List<string> zoneIDs)
        {
            // Zones are visited in zone set order, not in list order. Dictionary.Add throws
            // ArgumentException if a listed zone ID is already a key.
            if (zoneIDs.Count == 0) {
                return;
            }
            foreach (IZone zone in AcousticZoneSet.Zones) {

                if (zoneIDs.FindIndex(t => t == zone.ID) > -1) {
                    ZonalModeParameters.Add(zone.ID, ModeParameters.Clone(zone.DisplayName, zone.ID));
                    if (AnisotropyPossible) {
                        // The anisotropy template is cloned per zone, so each zone's edits stay
                        // separate.
                        ZonalAnisoParameters.Add(zone.ID, AnisoModeParameters.Clone());
                    }
                }
            }

        }


        // Used when Saving a CSV formatted output file.
        private static string DistillByZone(IZone zone, ModeParameter parameter, bool returnTitleOnly)
        {
            // The header lists 12 columns. When filtering is off, the last three columns collapse
            // into one "Not Filtered" field. For example, a row might read
            // "Shear,80,400,2,…,VDLSum,Not Filtered". A null parameter gives an empty line.
            string ret = "";
            if(returnTitleOnly) {
                ret = "Mode Name, Slow Min, Slow Max, Slow Step, Early, Late, Window, Semblance Cutoff, VDL Method, Filter Min, Filter Max, Filter Strength";
            }
            else {
                if(parameter != null) {
                    ret = parameter.ModeName + ",";
                    ret += parameter.MinSlow.ToString("0.####") + ",";
                    ret += parameter.MaxSlow.ToString("0.####") + ",";
                    ret += parameter.SlowStep.ToString("0.####") + ",";
                    ret += parameter.Early.ToString("0.####") + ",";
                    ret += parameter.Late.ToString("0.####") + ",";
                    ret += parameter.Window.ToString("0.####") + ",";
                    ret += parameter.SemblanceCutoff.ToString("0.####") + ",";
                    // The enum's name is written, such as VDLSum or VDLMax, not its number.
                    ret += parameter.VDLMode.ToString() + ",";
                    if (parameter.PerformFiltering) {
                        ret += parameter.FilterLow.ToString("0.####") + ",";
                        ret += parameter.FilterHigh.ToString("0.####") + ",";
                        ret += parameter.Npts.ToString("0.####");
                    }
                    else {
                        ret += "Not Filtered";
                    }
                }
            }
            return ret;
        }

        // Used when Saving a CSV formatted output file.
        private static string DistillByMode(IZone zone, ModeParameter parameter, bool returnTitleOnly)
        {
            // The header lists 14 columns. Unlike DistillByZone, this writes the filter values
            // whatever PerformFiltering holds, and each row ends with a trailing comma.
            string ret;
            if (returnTitleOnly) {
                ret = "Zone Name, Top Depth, Bottom Depth, Slow Min, Slow Max, Slow Step, Early, Late, Window, Semblance Cutoff, VDL Method, Filter Min, Filter Max, Filter Strength";
            }
            else {
                ret = "";
                // With a null zone the zone columns are left out. With a null parameter only the
                // three zone fields are written.
                if (zone != null) {
                    ret += zone.DisplayName + ",";
                    ret += zone.TopDepth.ToString("0.####") + ",";
                    ret += zone.BottomDepth.ToString("0.####") + ",";
                }
                if (parameter != null) {
                    ret += parameter.MinSlow.ToString("0.####") + ",";
                    ret += parameter.MaxSlow.ToString("0.####") + ",";
                    ret += parameter.SlowStep.ToString("0.####") + ",";
                    ret += parameter.Early.ToString("0.####") + ",";
                    ret += parameter.Late.ToString("0.####") + ",";
                    ret += parameter.Window.ToString("0.####") + ",";
                    ret += parameter.SemblanceCutoff.ToString("0.####") + ",";
                    ret += parameter.VDLMode.ToString() + ",";
                    ret += parameter.FilterLow.ToString("0.####") + ",";
                    ret += parameter.FilterHigh.ToString("0.####") + ",";
                    ret += parameter.Npts.ToString("0.####") + ",";
                }
            }
 
            return ret;
        }
        /// <summary>
        /// Only Name and DefinedToolID are copied. The copy has no tool, well, zone set, zone
        /// parameters or output curves, only the empty ModeParameters from the parameterless
        /// constructor.
        /// </summary>
        public Session Clone()
        {
            return new Session() {
                Name = Name,
                DefinedToolID = DefinedToolID
            };
        }

        // Not used here, also not used in the service project.
        public static void ShowHelp()
        {
           // This resolves IShowHelp from the service container and asks it to display the given
           // topic.
           ServiceContainer.Instance.GetService<IShowHelp>().Display(7400);
        }

        // Used when setting up the initial processes, or updating an exising one.
        public void SetDefinedTool(DefinedTool tool, IWell well, bool updateParameters)
        {
            // When updateParameters is false, only the tool, the well and DefinedToolID change.
            // When it is true, every template, zone and anisotropy parameter is rebuilt from the
            // tool and any earlier per-zone edits are discarded.
            _tool = tool;
            _well = well;
            DefinedToolID = tool.ID;
            if (updateParameters) {
                if (ModeParameters == null) {
                    ModeParameters = new ZoneParameter();
                }
                else {
                    // The list is cleared in place rather than replaced, so the existing
                    // ZoneParameter instance is kept.
                    ModeParameters.ZoneParameters.Clear();
                }

                foreach (KeyValuePair<string, ModeParameter> kvp in tool.TemplateParameters) {
                    // Each template is cloned, so later edits do not change the tool's own
                    // dictionary values. CalculateMode is set from whether the tool has all the
                    // curves needed for that mode key.
                    ModeParameter param = kvp.Value.Clone();
                    param.CalculateMode = tool.CurvesFullyDefined(kvp.Key);
                    // Depth stacking and vertical resolution both start at the receiver count, and
                    // waveform stacking starts at 1.
                    param.NumberOfDepthsToStack = param.MaxReceivers;
                    param.VerticalResolution = param.MaxReceivers;
                    param.WaveformStacking = 1;
                    ModeParameters.ZoneParameters.Add(param);
                }

                ZonalModeParameters.Clear();
                // This needs a non-null AcousticZoneSet. Each zone gets its own clone of the fresh
                // templates, under its ID.
                foreach (IZone zone in AcousticZoneSet.Zones) {
                    ZonalModeParameters.Add(zone.ID, ModeParameters.Clone(zone.DisplayName, zone.ID));
                }

                if (AnisotropyPossible) {
                    ZonalAnisoParameters.Clear();
                    // The anisotropy template starts from the "XX" mode. It is renamed
                    // "Anisotropy" and gets a semblance cutoff of 0.5, and each zone receives its
                    // own clone.
                    ModeParameter xx = ModeParameters.ModeParameterForThisZone("XX").Clone();

                    if (xx != null) {
                        xx.ModeName = "Anisotropy";
                        xx.SemblanceCutoff = 0.5;
                        AnisoModeParameters = xx;
                        foreach (IZone zone in AcousticZoneSet.Zones) {
                            ZonalAnisoParameters.Add(zone.ID, xx.Clone());
                        }
                    }
                }

                tool.TemplateParameters = null;  // stop storage of mode parameters in the tool by framework.
   
                    // These copies sit inside the updateParameters block, so the session flags
                    // follow the tool only when its parameters are being rebuilt.
                    anisotropyPreview = tool.AnisoDiagnostics;
                    anisotropyLog = tool.AnisoLog;
                    anisotropySaveToIP = tool.SaveAniso;
                    anisotropyMethod = tool.AnisotropyMethod;
                    anisoRotation = tool.AnisoRotation;
                    semblanceDescription = tool.SemblanceDescription;
                    previewPane = tool.Diagnostics;
                    previewVDL = tool.PreviewLog;
                    semblanceMethod = tool.SemblanceMethod;
                    saveResultsToIP = tool.SaveResults;
                    FillGaps = tool.FillGaps;
                    DispersionCorrection = tool.DispersionCorrection;
                    DispersionCorrectionValue = tool.DispersionCorrectionValue;
                    NptsToSmooth = tool.NptsToSmooth;
            }
        }

        // Change the working curve (in the tool) to a new Set.
        public void ChangeOutputCurvesSet(string newSet)
        {
            // The early return covers a missing tool or curve list. The OutputCurves getter may
            // build the list first.
            if (OutputCurves == null || _tool == null) {
                return;
            }
            foreach (OutputCurve curve in OutputCurves) {
                // _tool.changeSet supplies the curve name as it should read in the new set, and
                // the curve's set name is updated to match.
                curve.IPCurveName = _tool.changeSet(curve.IPCurveName, newSet);
                curve.OutputCurveSet = newSet;
            }
        }

        // Find the Acoustic Zone set and create it if needed.
        public void selectOrCreateAcousticZoneSet(string name)
        {
            // Without a well nothing happens and AcousticZoneSet keeps its current value. With a
            // well, the set holds at least one zone afterwards: an empty or newly created set gets
            // a single "default" zone that spans the depth curve.
            if (_well != null) {
                AcousticZoneSet = _well.ZoneSetManager.FindZoneSet(DefaultZoneSetName, ZoneSet.tAcoustic);
                if (AcousticZoneSet == null) {
                    AcousticZoneSet = _well.ZoneSetManager.CreateZoneSet(DefaultZoneSetName, ZoneSet.tAcoustic);
                    AcousticZoneSet.AddZone(_well.DepthCurve.TopDepth, _well.DepthCurve.BottomDepth, "default", false, true);
                }
                else {
                    if (AcousticZoneSet.ZoneCount < 1) {
                        AcousticZoneSet.AddZone(_well.DepthCurve.TopDepth, _well.DepthCurve.BottomDepth, "default", false, true);
                    }
                }
            }
        }

        // Update all mode parameters to reflect changes. Called on any session change.
        public void UpdateZonalModeParameters()
        {
            // Zones missing an entry get a fresh template clone, and existing entries keep their
            // edits. Entries for zones no longer in the set are removed, and display names are
            // refreshed last.
            List<string> zoneIDs = new List<string>();
            foreach (IZone zone in AcousticZoneSet.Zones) {
                zoneIDs.Add(zone.ID);
                if (!ZonalModeParameters.ContainsKey(zone.ID)) {
                    ZonalModeParameters.Add(zone.ID, ModeParameters.Clone(zone.DisplayName, zone.ID));
                }

                if (!ZonalAnisoParameters.ContainsKey(zone.ID)) {
                    if (AnisotropyPossible) {
                        ZonalAnisoParameters.Add(zone.ID, AnisoModeParameters.Clone());
                    }
                }
            }
            PreenUnusedZonalParameters(zoneIDs);

            UpdateZonalModeParametersZoneNames();
        }

        // Ensure zone names are kept current.
        public void UpdateZonalModeParametersZoneNames()
        {
            // Each entry's ZoneName is set to its zone's current display name, so renamed zones
            // show correctly. Entries whose key matches no zone are left alone.
            foreach (KeyValuePair<string, ZoneParameter> param in ZonalModeParameters) {
                foreach (IZone zone in AcousticZoneSet.Zones) {
                    if (zone.ID == param.Key) {
                        param.Value.ZoneName = zone.DisplayName;
                    }
                }
            }
        }


        // Fill out an array of parameters that match those zones that will actually be processed. Sets tops/bottoms too.
        public void SyncZonalParametersToZonesLoaded()
        {
            // This turns the name-keyed dictionaries left by Load into ID-keyed ones. For example,
            // with {"Upper": zp} and a zone with ID "z1" named "Upper", a clone of zp is added
            // under "z1", and Preen then removes "Upper" because it is not a zone ID. A zone
            // "Lower" with no stored entry gets template defaults.
            selectOrCreateAcousticZoneSet(DefaultZoneSetName);

            List<string> zoneIDs = new List<string>();
            List<string> blankZoneIDs = new List<string>();
            ZoneParameter existingZP = null;
            ModeParameter existingMP = null;
            foreach (IZone zone in AcousticZoneSet.Zones) {
                zoneIDs.Add(zone.ID);
                // TryGetValue sets the out value to null when the key is missing, so a value from
                // the previous zone never carries over.
                ZonalModeParameters.TryGetValue(zone.DisplayName, out existingZP);
                if (existingZP != null) {
                    ZonalModeParameters.Add(zone.ID, existingZP.Clone(zone.DisplayName, zone.ID));
                }
                else {
                    blankZoneIDs.Add(zone.ID);
                }


                ZonalAnisoParameters.TryGetValue(zone.DisplayName, out existingMP);
                if (existingMP != null) {
                    if (AnisotropyPossible) {
                        ZonalAnisoParameters.Add(zone.ID, existingMP.Clone());
                    }
                }

            }
            // Defaults are added before pruning, so the ID-keyed entries exist before the
            // name-keyed leftovers are removed. Display names are refreshed last.
            AddDefaultZonalParameters(blankZoneIDs);
            PreenUnusedZonalParameters(zoneIDs);
            UpdateZonalModeParametersZoneNames();
        }

        [XmlIgnore]
        public List<OutputCurve> OutputCurves {
            // The list is built once, on the first access. If no tool is set at that moment, an
            // empty list is cached and stays empty.
            get {
                if (_outputCurves == null) {
                    _outputCurves = new List<OutputCurve>();
                    if (_tool != null) {
                        // Splitting an empty string on ';' yields one empty element, so the
                        // first-element check stops a blank curve being created. Primary curves
                        // are flagged, and secondary ones keep the default flag.
                        string[] primaryCurves = _tool.PrimaryOutputCurves.Split(';');
                        if (primaryCurves.Length > 0 && primaryCurves[0] != "") {
                            foreach (string curve in primaryCurves) {
                                OutputCurve theCurve = new OutputCurve();
                                theCurve.Description = curve;
                                theCurve.IPCurveName = curve;
                                theCurve.Primary = true;
                                theCurve.NptsToSmooth = _tool.NptsToSmooth;
                                theCurve.DispersionCorrectionValue = _tool.DispersionCorrectionValue;
                                _outputCurves.Add(theCurve);
                            }
                        }
                        string[] secondaryCurves = _tool.SecondaryOutputCurves.Split(';');
                        if (secondaryCurves.Length > 0 && secondaryCurves[0] != "") {
                            foreach (string curve in secondaryCurves) {
                                OutputCurve theCurve = new OutputCurve();
                                theCurve.Description = curve;
                                theCurve.IPCurveName = curve;
                                theCurve.NptsToSmooth = _tool.NptsToSmooth;
                                theCurve.DispersionCorrectionValue = _tool.DispersionCorrectionValue;
                                _outputCurves.Add(theCurve);
                            }
                        }
                    }
                }
                return _outputCurves;
            }
        }
        [XmlIgnore]
        public DefinedTool DefinedTool {
            get { return _tool; }
            // Assigning the same instance does nothing. A different tool rebuilds all parameters
            // and clears _well, because SetDefinedTool receives null for the well.
            set {
                if (_tool != value) {
                    SetDefinedTool(value, null, true);
                }
            }
        }

        /*
         * The Tool will also have a well.  We set it here if the one used for the session does
         * not have one, otherwise we leave it alone.
         */
        [XmlIgnore]
        public IWell Well {
            get { return _well; }
            set {
                // This needs DefinedTool to be set, since the setter reads its Well.
                _well = value;
                if (DefinedTool.Well == null) {
                    DefinedTool.Well = value;
                }
            }
        }
        [XmlIgnore]
        public string WellName { get { if (_well != null) { return _well.Name; } return null; } }

        /// <summary>
        /// This is read-only, so the XmlSerializer does not write it. It returns an empty string
        /// when there is no tool.
        /// </summary>
        public string ToolName { get {  if (_tool != null) { return _tool.Name;}  return ""; } }

        /// <summary>
        /// This is 0 when there is no tool or the tool has no modes.
        /// </summary>
        public int ReceiverCount { get {
                if (_tool != null) {
                    return _tool.Modes.Count > 0 ? _tool.MaxReceivers : 0;
                }
                return 0;
            } }

        //------ From ISession  (see the services project for some doco)----------------------------

        private IEnumerator _modeSettingsEnumerator;
        /// <summary>
        /// These enumerators hold the position between COM calls. Each GetNext method must first be
        /// called with reset true, because a null enumerator cannot be advanced.
        /// </summary>
        private IEnumerator _parametersEnumerator;
        private IEnumerator _outputCurvesEnumerator;


        /// <summary>
        /// Once the modes run out, this keeps returning null until it is called again with reset
        /// true.
        /// </summary>
        public IModeSettings GetNextModeSettings(bool reset)
        {
            if (reset) {
                _modeSettingsEnumerator = _tool.Modes.GetEnumerator();
            }

            if (_modeSettingsEnumerator.MoveNext()) {
                return (IModeSettings)_modeSettingsEnumerator.Current;
            }

            return null;
        }

        public int ModeSettingsCount { get { return _tool.Modes.Count; } }

        /// <summary>
        /// A reset call returns AnisoModeParameters, when one exists, without advancing. For
        /// example, with anisotropy and modes A and B, the calls return aniso, then A, then B, then
        /// null. Without anisotropy, the reset call returns A.
        /// </summary>
        public IModeParameters GetNextParameters(bool reset)
        {
            if (reset) {
                _parametersEnumerator = ModeParameters.ZoneParameters.GetEnumerator();
                if (AnisoModeParameters != null) {
                    return AnisoModeParameters;
                }
            }
            if (_parametersEnumerator.MoveNext()) {
                return (IModeParameters)_parametersEnumerator.Current;
            }
            return null;
        }

        /// <summary>
        /// This writes to the template parameters, not the per-zone copies, so it affects zones
        /// cloned later. "Anisotropy" targets AnisoModeParameters. Unknown mode or parameter names
        /// are ignored.
        /// </summary>
        public void PutParameter(string modeName, string inputParmName, double inputParmValue)
        {
            ModeParameter param = null;
            if (modeName == "Anisotropy") {
                param = AnisoModeParameters;
            }
            else {
                foreach (ModeParameter parm in ModeParameters.ZoneParameters) {
                    if (parm.ModeName == modeName) {
                        param = parm;
                        break;
                    }
                }
            }
            if(param != null) {
                switch (inputParmName) {
                    // we have to pass in double values to the API. Booleans are converted strings, which fail in c++ Double.TryParse.
                    case "PerformFilter":
                        // Boolean settings arrive as doubles: any value above zero means true. For
                        // example, 1 or 0.5 gives true, while 0 or -1 gives false.
                        if (inputParmValue > 0) {
                            param.PerformFiltering = true;
                        }
                        else {
                            param.PerformFiltering = false; 
                        }
                        break;
                    case "FilterMin":
                        param.FilterLow = inputParmValue;
                        break;
                    case "FilterMax":
                        param.FilterHigh = inputParmValue;
                        break;
                    case "ProcMin":
                        param.ProcessFStart = inputParmValue;
                        break;
                    case "ProcMax":
                        param.ProcessFStop = inputParmValue;
                        break;
                    case "SlowMin":
                        param.MinSlow = inputParmValue;
                        break;
                    case "SlowMax":
                        param.MaxSlow = inputParmValue;
                        break;
                    case "slowMinTMin":
                        param.SlowMinTMin = inputParmValue;
                        break;
                    case "slowMinTMax":
                        param.SlowMinTMax = inputParmValue;
                        break; 
                    case "slowMaxTMin":
                        param.SlowMaxTMin = inputParmValue;
                        break; 
                    case "slowMaxTMax":
                        param.SlowMaxTMax = inputParmValue;
                        break;
                    case "Window":
                        param.Window = inputParmValue;
                        break;
                    case "Early":
                        param.Early = inputParmValue;
                        break;
                    case "Late":
                        param.Late = inputParmValue;
                        break;
                    case "SondeRemoval":
                        if (inputParmValue > 0) {
                            param.SondeCancellation = true;
                        }
                        else {
                            param.SondeCancellation = false;
                        }
                        break;
                    case "DCRemoval":
                        if (inputParmValue > 0) {
                            param.DCcancellation = true;
                        }
                        else {
                            param.DCcancellation = false;
                        }
                        break;
                    case "VDLMode":
                        // A value above zero selects VDLSum, and zero or below selects VDLMax.
                        if (inputParmValue > 0) {
                            param.VDLMode = VDLMode.VDLSum;
                        }
                        else {
                            param.VDLMode = VDLMode.VDLMax;
                        }
                    break;

                }
            }
        }


        /// <summary>
        /// This reads the per-zone copies, picked by depth with inclusive bounds. If zones share a
        /// boundary, the last matching zone in set order wins: with 1000–1500 and 1500–2000, depth
        /// 1500 maps to the second zone. A depth outside every zone leaves the ID empty, which
        /// matches no key.
        /// </summary>
        public double GetParameter(string modeName, string inputParmName, double queryDepth)
        {
            ModeParameter param = null;
            string getZoneID = "";
            if(AcousticZoneSet != null) {
                foreach(IZone zone in AcousticZoneSet.Zones) {
                    if(queryDepth >= zone.TopDepth && queryDepth <= zone.BottomDepth) {
                        getZoneID = zone.ID;
                    }
                }
            }
            if (modeName == "Anisotropy") {
                foreach (KeyValuePair<string, ModeParameter> perZone in ZonalAnisoParameters) {
                    if (perZone.Key == getZoneID) {
                        param = perZone.Value;
                    }
                }
            }
            else {
                foreach (KeyValuePair<string, ZoneParameter> perZone in ZonalModeParameters) {
                    if (perZone.Key == getZoneID) {
                        param = perZone.Value.ModeParameterForThisZone(modeName);
                     }
                }
            }
            if (param != null) {
                switch (inputParmName) {
                    case "FilterMin":
                        return param.FilterLow;
                    case "FilterMax":
                        return param.FilterHigh;
                    case "ProcMin":
                        return param.ProcessFStart;
                    case "ProcMax":
                        return param.ProcessFStop;
                    case "SlowMin":
                        return param.MinSlow;
                    case "SlowMax":
                        return param.MaxSlow;
                    case "slowMinTMin":
                        return param.SlowMinTMin;
                    case "slowMinTMax":
                        return param.SlowMinTMax;
                    case "slowMaxTMin":
                        return param.SlowMaxTMin;
                    case "slowMaxTMax":
                        return param.SlowMaxTMax;
                    case "Window":
                        return param.Window;
                    case "Early":
                        return param.Early;
                    case "Late":
                        return param.Late;
                    case "VDLMode":
                        // The VDL mode is returned in its numeric form through VDLModeAsInt.
                        return param.VDLModeAsInt;
                    case "SondeRemoval":
                        if (param.SondeCancellation) {
                            return 1.0;
                        }
                        else {
                            return 0.0;
                        }
                    case "DCRemoval":
                        if (param.DCcancellation) {
                            return 1.0;
                        }
                        else {
                            return 0.0;
                        }
                }
            }

            // -999 is returned when no zone, mode or parameter name matches. That includes
            // "PerformFilter", which PutParameter accepts but this method has no case for.
            return -999;
           
        }

        /// <summary>
        /// This edits the tool's mode settings directly, and only "RxOnOff" is handled. Receiver
        /// numbers are 1-based: "3" with "false" sets Selected[2] to false. Unparseable or
        /// out-of-range input is ignored, and bool.TryParse accepts "true" or "false" in any letter
        /// case.
        /// </summary>
        public void PutModeSetting(string modename, string inputParmName, string inputRXnumber, string value)
        {
            ModeSettings mode = _tool.Modes.Where(t => t != null && t.ModeName == modename).FirstOrDefault();
            if (mode != null) {
                switch (inputParmName) {
                    case "RxOnOff":
                        int rxnum;
                        bool state;
                        if(int.TryParse(inputRXnumber, out rxnum) && bool.TryParse(value, out state)) {
                            if (rxnum <= mode.Selected.Count && rxnum > 0) {
                                mode.Selected[rxnum - 1] = state;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// This follows the same reset-then-advance pattern, and a reset may build the default
        /// curve list through OutputCurves.
        /// </summary>
        public IOutputCurve GetNextOutputCurve(bool reset)
        {
            if (reset) {
                _outputCurvesEnumerator = OutputCurves.GetEnumerator();
            }
            if (_outputCurvesEnumerator.MoveNext()) {
                return (IOutputCurve)_outputCurvesEnumerator.Current;
            }
            return null;
        }


        //----  This doc is all pulled from earlier .TP6 repo. --------------

        // External window settings ------------
        // Used to write results directly to the chart or map display inside IP.


        [XmlIgnore]
        public String BrandingLabel { get; set; }

        // Session Definition -------------------
        [XmlAttribute] public double MinDepth { get; set; }  // Not used as of 12/27/22


        [XmlAttribute] public double MaxDepth {get; set;}  // Not used as of 12/27/22

        [XmlAttribute] public double DepthStep { get; set;}

        /// <summary>
        /// SetDefinedTool copies this from the tool.
        /// </summary>
        [XmlAttribute] public int NptsToSmooth {get; set;}

        [XmlIgnore] public double WellMinDepth { get; set; } // Not used as of 12/27/22

        [XmlIgnore] public double WellMaxDepth { get; set; } // Not used as of 12/27/22

        // Special Curves ---------------------
        [XmlAttribute] public string BitValue { set; get; }

        /// <summary>
        /// The curve is looked up by name in the well on every access, so this needs _well once
        /// BitValue is set. It returns null when BitValue is empty.
        /// </summary>
        public ICurve BitCurve { get { if (!String.IsNullOrEmpty(BitValue)) { return _well.FindCurve(BitValue) ; } return null; } }

        [XmlAttribute] public string CaliperValue { set; get; }  // Not used as of 12/27/22
        public ICurve CaliperCurve { get { if (!String.IsNullOrEmpty(CaliperValue)) { return _well.FindCurve(CaliperValue); } return null; } }

        [XmlAttribute] public string MudSlownessValue { set; get; }
        public ICurve MudSlownessCurve { get { if (!String.IsNullOrEmpty(MudSlownessValue)) { return _well.FindCurve(MudSlownessValue); } return null; } }

        // Anisotropy processing ----------------
        [XmlAttribute] public bool UseAnisotropyTab { get { return useAnisotropyTab; } set { useAnisotropyTab = value; } }
        /// <summary>
        /// The backing-field defaults apply to new sessions. The XmlSerializer overwrites them on
        /// Load, and SetDefinedTool overwrites the tool-derived ones.
        /// </summary>
        private bool useAnisotropyTab = true;
        [XmlAttribute] public bool AnisotropyPreview { get { return anisotropyPreview; } set { anisotropyPreview = value; } }
        private bool anisotropyPreview = false;
        [XmlAttribute] public bool AnisotropyLog { get { return anisotropyLog; } set { anisotropyLog = value; } }
        private bool anisotropyLog = false;

        [XmlAttribute] public bool AnisotropySaveToIP { get { return anisotropySaveToIP; } set { anisotropySaveToIP = value; } }
        private bool anisotropySaveToIP = true;

        [XmlAttribute] public double AngleResolution { get { return angleResolution; } set { angleResolution = value; } }
        private double angleResolution = 3.0;

        [XmlAttribute] public string FastAngleBy { get { return fastAngleBy; } set { fastAngleBy = value; } }
        private string fastAngleBy = "Min. Energy";

        [XmlAttribute] public string AnisotropyMethod { get { return anisotropyMethod; } set { anisotropyMethod = value; } }
        private string anisotropyMethod = "Alford (Time)";

        [XmlAttribute] public double AnisoRotation { get { return anisoRotation; } set { anisoRotation = value; } }
        private double anisoRotation = 1.0;

        // Semblance prior settings    ----------------

        [XmlAttribute] public bool FillGaps { get; set; }

        [XmlAttribute] public bool DispersionCorrection { get; set;  }

        [XmlAttribute] public double DispersionCorrectionValue { get; set; }
        
    

        [XmlAttribute] public bool SemblanceDescription { get { return semblanceDescription; } set { semblanceDescription = value; } }
        private bool semblanceDescription = false;

        [XmlAttribute] public bool PreviewPane { get { return previewPane; } set { previewPane = value; } }
        private bool previewPane = true;

        [XmlAttribute]public bool PreviewVDL { get { return previewVDL; } set { previewVDL = value; } }
        private bool previewVDL = true;

        [XmlAttribute] public string SemblanceMethod { get { return semblanceMethod; } set { semblanceMethod = value; } }
        private string semblanceMethod = "Semblance";

        [XmlAttribute] public bool SaveResultsToIP { get { return saveResultsToIP; } set { saveResultsToIP = value; } }
        private bool saveResultsToIP = false;


        // Derived settings from the Tool ----------------
        public ICurve AzimuthCurve { get { if (_tool != null && _tool.AzimuthCurve != "") { return _well.FindCurve(_tool.AzimuthCurve); } return null; } }
        /// <summary>
        /// Each derived value here reads the tool on every access and falls back to a fixed default
        /// when no tool is set.
        /// </summary>
        public double AzimuthOffset { get { if (_tool != null) { return _tool.AzimuthOffset; } return 0;  } }
        public double MagDecOffset { get { if (_tool != null) { return _tool.MagDecOffset; } return 0;  } }

        public double ToolOD { get { if (_tool != null) { return _tool.ToolOD; } return 0;  } }

        public string GainAction { get { if (_tool != null) { return _tool.GainAction; } return "Disable";  } }

        /// <summary>
        /// The tool's own units are returned when a tool is set, and "µs" otherwise.
        /// </summary>
        public string TimeUnits { get { if (_tool != null) { return _tool.TimeUnits; } return "µs";  } }

        /// <summary>
        /// The tool's setting is returned when a tool is set, and "FastAngle + ToolAzi" otherwise.
        /// </summary>
        public string AnisoAngleAction { get {if (_tool != null) {return _tool.AnisoAngleAction;} return "FastAngle + ToolAzi"; } }

    }
}
