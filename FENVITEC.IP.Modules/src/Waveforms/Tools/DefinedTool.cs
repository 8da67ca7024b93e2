/*
 * Holds the definition of a multi-receiver acoustic waveform tool and its per-mode receiver
 * settings, and moves it to and from an XML file. A DefinedTool is built from a ToolTemplate,
 * cloned, or read back from XML. Each ModeSettings it owns keeps parallel per-receiver lists
 * (distances, time shifts, gain shifts, selection flags) plus receiver curve names and generated
 * output curve names. The tool's scalar attributes and its modes are serialized separately and
 * joined under one root element. Loading reverses that and then rebuilds each mode's output curves
 * from the tool's mask and set. Curve names can be moved between curve sets by rewriting the
 * prefix before the last ':' (for example "SET:NAME").
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using FENVITEC.IP.API;
using System.Windows.Forms;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;

namespace FENVITEC.IP.Modules.Waveforms.Tools
{
    /// <summary>
    /// Top-level tool definition; attribute fields marked XmlIgnore are never written by Store, so
    /// a tool read back by Load keeps only the XmlAttribute fields plus its modes.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IDefinedTool))]

    public class DefinedTool : IDefinedTool
    {
        /// <summary>
        /// Not persisted, so a tool returned by Load has Guid.Empty; only the template constructor
        /// and Clone assign a real value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Guid ID = Guid.Empty;
        [System.Xml.Serialization.XmlAttribute]
        public String Name = "";
        [System.Xml.Serialization.XmlAttribute]
        public String PrimaryOutputCurves = "";
        [System.Xml.Serialization.XmlAttribute]
        public String SecondaryOutputCurves = "";
        [System.Xml.Serialization.XmlAttribute]
        public String PlotFileNameBasic = "";
        [System.Xml.Serialization.XmlAttribute]
        public String PlotFileNameVendor = "";
        [System.Xml.Serialization.XmlAttribute]
        public String PlotFileNameAnisotropy = "";
        [System.Xml.Serialization.XmlAttribute]
        public String AzimuthCurve = "";
        [System.Xml.Serialization.XmlAttribute]
        public String GainAction = "";
        [System.Xml.Serialization.XmlAttribute]
        public String TimeUnits = "";
        /// <summary>
        /// Not persisted; the template constructor sets a fixed value and Clone copies it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public String AnisoAngleAction = "";
        [System.Xml.Serialization.XmlAttribute]
        public double AzimuthOffset = 0;
        [System.Xml.Serialization.XmlAttribute]
        public double MagDecOffset = 0;
        [System.Xml.Serialization.XmlAttribute]
        public double ToolOD = 0;
        [System.Xml.Serialization.XmlIgnore]
        public Boolean AnisoDiagnostics = false;
        [System.Xml.Serialization.XmlIgnore]
        public Boolean AnisoLog = false;
        [System.Xml.Serialization.XmlIgnore]
        public Boolean SaveAniso = false;
        [System.Xml.Serialization.XmlIgnore]
        public Boolean SemblanceDescription = false;
        [System.Xml.Serialization.XmlIgnore]
        public Boolean Diagnostics = false;
        [System.Xml.Serialization.XmlIgnore]
        public Boolean PreviewLog = false;
        [System.Xml.Serialization.XmlIgnore]
        public Boolean SaveResults = false;
        /// <summary>
        /// Both are persisted and are what LoadFromXmlDocument feeds into each mode's
        /// DefineOutputCurves, because the generated output curves themselves are not serialized.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public String ModeOutputCurveMask = "";
        [System.Xml.Serialization.XmlAttribute]
        public String OutputCurveSet = "";
        [System.Xml.Serialization.XmlIgnore]
        public Boolean FillGaps = false;
        [System.Xml.Serialization.XmlIgnore]
        public Boolean DispersionCorrection = false;
        [System.Xml.Serialization.XmlIgnore]
        public Double DispersionCorrectionValue = 0;
        [System.Xml.Serialization.XmlIgnore]
        public int NptsToSmooth = 0;
        /// <summary>
        /// Ignored by the serializer on this class; AsXMLDocument writes each mode as its own
        /// ModeSettings element beside the DefinedTool element instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<ModeSettings> Modes = new List<ModeSettings>();
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<String, ModeParameter> TemplateParameters = new Dictionary<string, ModeParameter>();
        /// <summary>
        /// Not serialized; after Load it is null until the Well property is set, which disables the
        /// curve lookups in curveOrNumber and UpdateFastSlowWaveInputCurves.
        /// </summary>
        private IWell _well;
        [System.Xml.Serialization.XmlIgnore]
        public String AnisotropyMethod = "Alford (Time)";
        [System.Xml.Serialization.XmlIgnore]
        public Double AnisoRotation = 1.00;
        [System.Xml.Serialization.XmlIgnore]
        public String SemblanceMethod = "Semblance";

        [System.Xml.Serialization.XmlIgnore]
        public IWell Well
        {
            get { return _well; }
            set { _well = value; }
        }

        /// <summary>
        /// Parses the stream into an XmlDocument and hands it to LoadFromXmlDocument; the result is
        /// null if no DefinedTool element was found.
        /// </summary>
        private static DefinedTool loadFromStream(Stream stream)
        {
            DefinedTool newTool = null;
            using (XmlReader reader = XmlReader.Create(stream))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);
                newTool = LoadFromXmlDocument(doc);
            }
            return newTool;
        }

        /// <summary>
        /// Regenerates every mode's output curve list from the tool-level mask and set, discarding
        /// whatever output curves the modes held.
        /// </summary>
        private void DefineOutputCurves()
        {
            foreach (ModeSettings settings in this.Modes)
            {
                settings.DefineOutputCurves(ModeOutputCurveMask, OutputCurveSet);
            }
        }

        /// <summary>
        /// Normalizes a time or gain shift entry: a number comes back re-formatted (e.g. "2.50"
        /// gives "2.5"), a null input gives "0", and otherwise the first of the ';'-separated names
        /// that the well can find is returned. If the well is null or none of the names resolve,
        /// the result is "0", e.g. "GS1;GS1B" with only GS1B present gives "GS1B".
        /// </summary>
        private string curveOrNumber(string input)
        {
            string Result = input;
            double test;
            try
            {
                test = Convert.ToDouble(input);
                return test.ToString();
            }
            catch
            {
            }
            Result = "0";
            if (_well != null)
            {
                string[] names = input.Split(';');
                foreach (string name in names)
                {
                    if (_well.FindCurve(name) != null)
                    {
                        Result = name;
                        break;
                    }
                }
            }
            return Result;
        }

        public DefinedTool()
        {
        }

        /// <summary>
        /// Builds a new tool from a template, giving it a fresh ID and copying the template's
        /// scalar settings. MagDecOffset and OutputCurveSet are not copied and keep their defaults.
        /// Each template mode becomes a new ModeSettings marked CoreMode whose shift entries are
        /// passed through curveOrNumber.
        /// </summary>
        public DefinedTool(ToolTemplate template, IWell well)
        {
            ID = System.Guid.NewGuid();
            _well = well;
            Name = template.Name;
            AzimuthCurve = template.AzimuthCurve;
            AzimuthOffset = template.AzimuthOffset;
            GainAction = template.GainAction;
            TimeUnits = template.TimeUnits;
            AnisoAngleAction = "FastAngle + ToolAzi";
            PrimaryOutputCurves = template.PrimaryOutputCurves;
            SecondaryOutputCurves = template.SecondaryOutputCurves;
            ModeOutputCurveMask = template.ModeOutputCurveMask;
            PlotFileNameBasic = template.PlotFileNameBasic;
            PlotFileNameVendor = template.PlotFileNameVendor;
            PlotFileNameAnisotropy = template.PlotFileNameAnisotropy;
            AnisoDiagnostics = template.AnisoDiagnostics;
            AnisoLog = template.AnisoLog;
            AnisotropyMethod = template.AnisotropyMethod;
            AnisoRotation = template.AnisoRotation;
            SaveAniso = template.SaveAniso;
            SemblanceDescription = template.SemblanceDescription;
            Diagnostics = template.Diagnostics;
            PreviewLog = template.PreviewLog;
            SemblanceMethod = template.SemblanceMethod;
            SaveResults = template.SaveResults;
            FillGaps = template.FillGaps;
            DispersionCorrection = template.DispersionCorrection;
            DispersionCorrectionValue = template.DispersionCorrectionValue;
            NptsToSmooth = template.NptsToSmooth;

            foreach (KeyValuePair<String, ModeSettings> kvp in template.Settings)
            {
                ModeSettings tmp = kvp.Value;
                // Passing the template's receiver count pre-sizes every per-receiver list, which
                // is why the loop below assigns by index instead of adding; OutputCurveSet is
                // still empty here.
                ModeSettings newmode = new ModeSettings(_well, kvp.Key, tmp.InputCurveMask, tmp.ReceiverCount,
                    template.ModeOutputCurveMask, this.OutputCurveSet);
                newmode._RcvCount_ = tmp.ReceiverCount;
                newmode.RxTxOrientation = tmp.RxTxOrientation;
                newmode.DepthShift = tmp.DepthShift;
                newmode.SampleRate = tmp.SampleRate;
                newmode.CoreMode = true;
                // Selection flags missing from the template (its Selected list shorter than
                // ReceiverCount) default to true.
                for (int i = 0; i < tmp.ReceiverCount; i++)
                {
                    newmode.DistanceFromTransmitterToReceivers[i] = tmp.DistanceFromTransmitterToReceivers[i];
                    newmode.GainShifts[i] = curveOrNumber(tmp.GainShifts[i]);
                    newmode.TimeShifts[i] = curveOrNumber(tmp.TimeShifts[i]);
                    if (i < tmp.Selected.Count)
                    {
                        newmode.Selected[i] = tmp.Selected[i];
                    }
                    else
                    {
                        newmode.Selected[i] = true;
                    }
                }
                Modes.Add(newmode);
                // Shares the template's dictionary by reference rather than copying it; if the
                // template has no modes this line never runs and the empty dictionary from the
                // field initializer remains.
                TemplateParameters = template.Parameters;
            }
        }

        /// <summary>
        /// Pads Selected with true or trims it from the end so it has exactly ReceiverCount
        /// entries.
        /// </summary>
        private static void fixupSettings(ModeSettings settings)
        {
            ResizeList(settings.Selected, settings.ReceiverCount, true); 
        }

        /// <summary>
        /// Produces a root AcousticWaveformDefinedTool element holding one DefinedTool element
        /// followed by one ModeSettings element per mode, in Modes order. LoadFromXmlDocument
        /// expects this layout.
        /// </summary>
        public XmlDocument AsXMLDocument()
        {
            XmlDocument result = new XmlDocument();
            XmlElement root = result.CreateElement("AcousticWaveformDefinedTool");
            result.AppendChild(root);

            XmlSerializer serializer = new XmlSerializer(typeof(DefinedTool));
            XmlDocument tempDoc = new XmlDocument();
            using (Stream stream = new MemoryStream())
            {
                // The serializer leaves the stream positioned at its end, so the position is reset
                // to 0 before reading it back as text.
                serializer.Serialize(stream, this);
                String xmlString = "";
                using (StreamReader reader = new StreamReader(stream))
                {
                    stream.Position = 0;
                    xmlString = reader.ReadToEnd();
                }
                tempDoc.LoadXml(xmlString);
            }
            XmlNode dtNode = result.ImportNode(tempDoc.DocumentElement, true);
            root.AppendChild(dtNode);
            // The serializer puts its own namespace declarations on each fragment; they are
            // stripped from the imported nodes, and declarations are added once on the root
            // instead.
            dtNode.Attributes.Remove(dtNode.Attributes["xmlns:xsi"]);
            dtNode.Attributes.Remove(dtNode.Attributes["xmlns:xsd"]);
            dtNode.Attributes.Remove(dtNode.Attributes["xmlns"]);

            foreach (ModeSettings settings in this.Modes)
            {
                XmlDocument xmlDoc = ModeSettings.GetXMLDoc(settings);
                XmlNode node = result.ImportNode(xmlDoc.DocumentElement, true);
                root.AppendChild(node);
                node.Attributes.Remove(node.Attributes["xmlns:xsi"]);
                node.Attributes.Remove(node.Attributes["xmlns:xsd"]);
                node.Attributes.Remove(node.Attributes["xmlns"]);

            }
            XmlAttribute at = result.CreateAttribute("xmlns:xsi");
            at.Value = "http://www.w3.org/2001/XMLSchema-instance";
            root.Attributes.Append(at);
            at = result.CreateAttribute("xmlns");
            at.Value = "http://www.w3.org/2001/XMLSchema-instance";
            root.Attributes.Append(at);

            return result;
        }


        /// <summary>
        /// Scans only the root's direct children, matching element names case-insensitively against
        /// the two class names, and ignores other elements. Mode elements are added to the tool
        /// deserialized before them, so the DefinedTool element has to come first, as AsXMLDocument
        /// writes it.
        /// </summary>
        public static DefinedTool LoadFromXmlDocument(XmlDocument xml)
        {
            DefinedTool newTool = null;
            foreach (XmlNode node in xml.DocumentElement.ChildNodes)
            {
                if (node.Name.ToLower() == typeof(DefinedTool).Name.ToLower())
                {

                    // The snippet is passed through WFGlobal.RemoveNamespacesFromXml before it is
                    // deserialized.
                    string xmlSnippet = WFGlobal.RemoveNamespacesFromXml(node.OuterXml);
                    using (XmlReader reader = XmlReader.Create(new StringReader(xmlSnippet)))
                    {
                        reader.MoveToContent();
                        XmlSerializer serializer = new XmlSerializer(typeof(DefinedTool));
                        newTool = serializer.Deserialize(reader) as DefinedTool;
                    }
                    continue;
                }

                if (node.Name.ToLower() == typeof(ModeSettings).Name.ToLower())
                {
                    string xmlSnippet = WFGlobal.RemoveNamespacesFromXml(node.OuterXml);
                    using (XmlReader reader = XmlReader.Create(new StringReader(xmlSnippet)))
                    {
                        reader.MoveToContent();
                        XmlSerializer serializer = new XmlSerializer(typeof(ModeSettings));
                        // Modes deserialized here have no well attached; ModeSettings looks up the
                        // active well itself when it needs one.
                        newTool.Modes.Add(serializer.Deserialize(reader) as ModeSettings);
                    }
                }

            }
            if (newTool != null)
            {
                // Output curves are not stored in the file, so they are rebuilt here from
                // ModeOutputCurveMask and OutputCurveSet.
                newTool.DefineOutputCurves();
            }
            return newTool;
        }


        /// <summary>
        /// Overwrites the file with the tool's XML in indented form and returns true; every failure
        /// is rethrown as an Exception whose message starts with "Error storing Defined Tool:" and
        /// which keeps the original as its inner exception.
        /// </summary>
        public static bool Store(string fileName, DefinedTool tool)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    // Clearing attributes first lets a read-only file be deleted; the delete is
                    // needed because FileMode.CreateNew throws if the file still exists.
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    System.IO.File.Delete(fileName);
                }
                XmlDocument x = tool.AsXMLDocument();
                using (FileStream s = new FileStream(fileName, FileMode.CreateNew))
                {
                    StreamWriter w = new StreamWriter(s);
                    XmlTextWriter XmlTextWriter = new XmlTextWriter(w);
                    XmlTextWriter.Formatting = Formatting.Indented;
                    // WriteContentTo writes the document's children, i.e. the root element,
                    // without an XML declaration.
                    x.WriteContentTo(XmlTextWriter);
                    // The writers are never disposed, so this flush is what pushes the buffered
                    // text into the file before the stream closes.
                    XmlTextWriter.Flush();
                    s.Close();
                    return true;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error storing Defined Tool:" + System.Environment.NewLine + e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when the file does not exist; read or parse errors are rethrown wrapped
        /// with an "Error loading Defined Tool:" message.
        /// </summary>
        public static DefinedTool Load(string fileName)
        {
            DefinedTool tool = null;
            try
            {
                if (File.Exists(fileName))
                {
                    using (FileStream inFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        tool = loadFromStream(inFileStream);
                    }
                }
                return tool;
            }
            catch (Exception e)
            {
                throw new Exception("Error loading Defined Tool:" + System.Environment.NewLine + e.Message, e);
            }
        }

        /// <summary>
        /// Copies the tool with a fresh ID unless replicateID is true. Well and TemplateParameters
        /// are shared by reference with the original. Each mode is rebuilt as a separate
        /// ModeSettings with its own lists.
        /// </summary>
        public DefinedTool Clone(bool replicateID)
        {
            DefinedTool newTool = new DefinedTool();
            newTool.Well = this.Well;
            if (replicateID)
            {
                newTool.ID = this.ID;
            }
            else
            {
                newTool.ID = System.Guid.NewGuid();
            }
            newTool.Name = Name;
            newTool.AzimuthCurve = AzimuthCurve;
            newTool.AzimuthOffset = AzimuthOffset;
            newTool.MagDecOffset = MagDecOffset;
            newTool.GainAction = GainAction;
            newTool.TimeUnits = TimeUnits;
            newTool.AnisoAngleAction = AnisoAngleAction;
            newTool.PrimaryOutputCurves = PrimaryOutputCurves;
            newTool.SecondaryOutputCurves = SecondaryOutputCurves;
            newTool.PlotFileNameBasic = PlotFileNameBasic;
            newTool.PlotFileNameVendor = PlotFileNameVendor;
            newTool.PlotFileNameAnisotropy = PlotFileNameAnisotropy;

            newTool.ModeOutputCurveMask = ModeOutputCurveMask;
            newTool.OutputCurveSet = OutputCurveSet;
            newTool.NptsToSmooth = NptsToSmooth;
            newTool.DispersionCorrectionValue = DispersionCorrectionValue;
            newTool.DispersionCorrection = DispersionCorrection;
            newTool.FillGaps = FillGaps;
            newTool.SaveResults = SaveResults;
            newTool.Diagnostics = Diagnostics;
            newTool.PreviewLog = PreviewLog;
            newTool.AnisoDiagnostics = AnisoDiagnostics;
            newTool.AnisoLog = AnisoLog;
            newTool.SaveAniso = SaveAniso;
            newTool.SemblanceDescription = SemblanceDescription;
            newTool.AnisotropyMethod = AnisotropyMethod;
            newTool.AnisoRotation = AnisoRotation;
            newTool.SemblanceMethod = SemblanceMethod;
            newTool.TemplateParameters = TemplateParameters;
            foreach (ModeSettings mode in Modes)
            {
                // Constructed with zero receivers so every per-receiver list starts empty and the
                // loops below can Add without leaving padding entries. _RcvCount_ then restores
                // the count without resizing.
                ModeSettings newmode = new ModeSettings(_well, mode.ModeName, mode.InputCurveMask, 0, this.ModeOutputCurveMask, this.OutputCurveSet);
                newmode.ModeName = mode.ModeName;
                newmode._RcvCount_ = mode.ReceiverCount;
                newmode.RxTxOrientation = mode.RxTxOrientation;
                newmode.DepthShift = mode.DepthShift;
                newmode.SampleRate = mode.SampleRate;
                newmode.CoreMode = mode.CoreMode;
                foreach (String name in mode.ReceiverCurves)
                {
                    newmode.ReceiverCurves.Add(name);
                }
                // The constructor has already generated output curves from this tool's mask and
                // set; clearing them lets the originals, including their Selected flags and any
                // renames, be copied exactly.
                newmode.ModeOutputCurves.Clear();
                foreach (ModeOutputCurve moc in mode.ModeOutputCurves)
                {
                    newmode.ModeOutputCurves.Add(new ModeOutputCurve(moc.Root, moc.IPCurveName, moc.Selected));
                }
                newmode.DepthShift = mode.DepthShift;
                newmode.SampleRate = mode.SampleRate;
                foreach (double distance in mode.DistanceFromTransmitterToReceivers)
                {
                    double val = distance;
                    newmode.DistanceFromTransmitterToReceivers.Add(val);
                }
                foreach (String shift in mode.GainShifts)
                {
                    newmode.GainShifts.Add(shift);
                }
                foreach (String shift in mode.TimeShifts)
                {
                    String newShift = shift;
                    newmode.TimeShifts.Add(newShift);
                }
                foreach (bool flag in mode.Selected)
                {
                    newmode.Selected.Add(flag);
                }
                newTool.Modes.Add(newmode);
            }
            return newTool;
        }

        /// <summary>
        /// Matches the mode name case-insensitively and reports the first match's
        /// CurvesFullyDefined; returns false when no mode has that name.
        /// </summary>
        public bool CurvesFullyDefined(string mode)
        {
            mode = mode.ToUpper();
            foreach (ModeSettings settings in this.Modes)
            {
                if (settings.ModeName.ToUpper() == mode)
                {
                    return settings.CurvesFullyDefined;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves every receiver curve name into newSet via changeSet. For modes whose name does not
        /// contain "SHEARWAVES" (case-insensitive), gain and time shift entries that are not
        /// numbers are treated as curve names and moved as well. Shift lists are indexed by
        /// receiver position, so they must have at least as many entries as ReceiverCurves.
        /// </summary>
        public void ChangeInputSet(string newSet)
        {
            foreach (ModeSettings settings in this.Modes)
            {
                for (int r = 0; r < settings.ReceiverCurves.Count; r++)
                {
                    settings.ReceiverCurves[r] = changeSet(settings.ReceiverCurves[r], newSet);
                    if (settings.ModeName.ToUpper().Contains("SHEARWAVES") == false)
                    {
                        double num;
                        if (!Double.TryParse(settings.GainShifts[r], out num))
                        {
                            settings.GainShifts[r] = changeSet(settings.GainShifts[r], newSet);
                        }
                        if (!Double.TryParse(settings.TimeShifts[r], out num))
                        {
                            settings.TimeShifts[r] = changeSet(settings.TimeShifts[r], newSet);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the new set so later output curve regeneration uses it, and renames the existing
        /// output curves into that set.
        /// </summary>
        public void ChangeOutputCurveSet(string newSet)
        {
            this.OutputCurveSet = newSet;
            foreach (ModeSettings settings in this.Modes)
            {

                foreach (ModeOutputCurve oc in settings.ModeOutputCurves)
                {
                    oc.IPCurveName = changeSet(oc.IPCurveName, newSet);
                }
            }
        }

        /// <summary>
        /// Keeps only the part after the last ':' and prefixes the set name unless the set is null,
        /// empty or "default" (any case). For example "OLD:DT1" with "RUN2" gives "RUN2:DT1", and
        /// with "Default" gives "DT1"; a null or empty curve name always gives "".
        /// </summary>
        public string changeSet(string curveName, string setName)
        {
            String newName = "";
            if ((curveName != null) && (curveName != ""))
            {
                if (curveName.Contains(":"))
                {
                    curveName = curveName.Substring(curveName.LastIndexOf(":") + 1);
                }
                if ((setName != null) && (setName != "") && (setName.ToLower() != "default"))
                {
                    newName = setName + ":" + curveName;
                }
                else
                {
                    newName = curveName;
                }
            }
            return newName;
        }

        /// <summary>
        /// Does nothing without a well. For modes whose name contains "ShearWaves" (case-sensitive,
        /// unlike ChangeInputSet), each receiver name is rebuilt from InputCurveMask with '*'
        /// replaced by the 1-based receiver number, e.g. mask "FSW*" and set "S2" give "S2:FSW1"
        /// for the first receiver. A name the well cannot find is stored as "", which then makes
        /// CurvesFullyDefined false.
        /// </summary>
        public void UpdateFastSlowWaveInputCurves(string shearWaveSet)
        {
            if (_well == null)
            {
                return;
            }

            foreach (ModeSettings settings in this.Modes)
            {
                if (settings.ModeName.Contains("ShearWaves"))
                {
                    for (int r = 0; r < settings.ReceiverCurves.Count; r++)
                    {
                        String newname = settings.InputCurveMask.Replace("*", (r + 1).ToString());
                        if (!string.IsNullOrEmpty(shearWaveSet))
                        {
                            newname = shearWaveSet + ":" + newname;
                        }
                        if (_well.FindCurve(newname, true) != null)
                        {
                            settings.ReceiverCurves[r] = newname;
                        }
                        else
                        {
                            settings.ReceiverCurves[r] = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grows the list by appending nullValue or shrinks it by removing from the end until it
        /// has exactly size entries; e.g. a list of 2 with size 4 gets two nullValue entries.
        /// </summary>
        public static void ResizeList<T>(List<T> list, int size, T nullValue)
        {
            if (size > list.Count)
            {
                while (list.Count < size)
                {
                    list.Add(nullValue);
                }
            }
            else if (size < list.Count)
            {
                while (list.Count > size)
                {
                    list.RemoveAt(list.Count - 1);
                }
            }
        }

        /// <summary>
        /// The largest ReceiverCount over all modes, or 0 when there are no modes.
        /// </summary>
        public int MaxReceivers
        {
            get
            {
                int Result = 0;
                foreach (ModeSettings settings in Modes)
                {
                    if (settings.ReceiverCount > Result)
                    {
                        Result = settings.ReceiverCount;
                    }
                }
                return Result;
            }
        }

    }

    /// <summary>
    /// Per-mode settings: receiver curve names, a set of parallel per-receiver lists indexed by
    /// receiver position, and generated output curves. Only some members are persisted by the XML
    /// serializer.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IModeSettings))]
    public class ModeSettings : IModeSettings
    {
        [System.Xml.Serialization.XmlAttribute]
        public bool CoreMode { get; set; }

        /// <summary>
        /// Set by the constructor or the Well property; when null, several members fetch the
        /// connected database's active well on demand.
        /// </summary>
        private IWell _well;
        /// <summary>
        /// Marks that findCurve has already tried to fetch the active well, so a missing well is
        /// looked up only once.
        /// </summary>
        private bool _wellChecked;
        private int _receiverCount = 0;
        List<double> _distanceFromTransmitterToReceivers = new List<double>();
        List<string> _timeShifts = new List<string>();
        List<string> _gainShifts = new List<string>();
        List<bool> _selected = new List<bool>();
        List<ModeOutputCurve> _modeOutputCurves = new List<ModeOutputCurve>();
        /// <summary>
        /// Receiver curve names, indexed in step with the per-receiver lists but not resized by the
        /// ReceiverCount setter.
        /// </summary>
        public List<string> ReceiverCurves = new List<string>();
        /// <summary>
        /// Iteration state for GetNextModeInputCurve and GetNextModeOutputCurve; both are null
        /// until those methods are called with reset true.
        /// </summary>
        IEnumerator _modeInputCurvesEnumerator;
        List<ICurve> _inputCurves;
        IEnumerator _modeOutputCurvesEnumerator;

        public ModeSettings()
        { }

        /// <summary>
        /// Fills ReceiverCurves with empty names and the per-receiver lists with defaults (distance
        /// 0, shifts "0", selected true) for receiverCount receivers, then generates output curves.
        /// ModeName must be set before that call because it is substituted into the curve names.
        /// </summary>
        public ModeSettings(IWell well, string mode, string inputCurveMask, int receiverCount, string outputCurveMask, string outputCurveSet)
        {
            _well = well;
            this.ModeName = mode;
            this.InputCurveMask = inputCurveMask;
            _receiverCount = receiverCount;
            for (int i = 0; i < receiverCount; i++)
            {
                this.ReceiverCurves.Add("");
            }
            for (int i = 0; i < _receiverCount; i++)
            {
                _distanceFromTransmitterToReceivers.Add(0);
                _timeShifts.Add("0");
                _gainShifts.Add("0");
                _selected.Add(true);
            }
            DefineOutputCurves(outputCurveMask, outputCurveSet);
        }

        private void checkForWell()
        {
            if (_well == null)
            {
                FenleVexAPI api = new FenleVexAPI();
                IDatabase database = api.GetService<IDatabaseFactory>().GetConnectedDatabase();
                _well = database.ActiveWell;
            }
            _wellChecked = true;
        }

        /// <summary>
        /// Returns null if no well is attached and none can be obtained from the connected
        /// database.
        /// </summary>
        private ICurve findCurve(string name)
        {
            if ((_well == null) && (!_wellChecked))
            {
                checkForWell();
            }
            if (_well != null)
            {
                return _well.FindCurve(name);
            }
            return null;
        }

        /// <summary>
        /// Parses only entries whose first character is a digit; anything else, including curve
        /// names, "-2" or ".5", yields 0, as does a failed parse. For example "12.5" gives 12.5 and
        /// "DT1" gives 0.
        /// </summary>
        private double getCurveNumOrZero(string name)
        {
            double result = 0;
            name = name.Trim();
            if ((name != "") && (Char.IsNumber(name.ToCharArray()[0])))
            {
                try
                {
                    result = System.Convert.ToDouble(name);
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the output curves from a ';'-separated mask of "Root:Name" entries; entries
        /// lacking ':' or '*' are skipped. The split is at the first ':' and '*' becomes ModeName.
        /// For example "DT:DT_*" with mode "Mono" and set "RUN1" gives root "DT" and curve
        /// "RUN1:DT_Mono". Clearing first means repeated calls do not duplicate entries, but any
        /// earlier renames or deselections are lost.
        /// </summary>
        public void DefineOutputCurves(String mask, String curveSet)
        {
            _modeOutputCurves.Clear();
            String[] pairs = mask.Split(';');
            for (int r = 0; r < pairs.Length; r++)
            {
                if ((pairs[r].Contains(":")) && (pairs[r].Contains("*")))
                {
                    String Root = pairs[r].Substring(0, pairs[r].IndexOf(":"));
                    String ICName = pairs[r].Substring(pairs[r].IndexOf(":") + 1);
                    ModeOutputCurve oc = new ModeOutputCurve();
                    oc.Root = Root;
                    oc.IPCurveName = ICName.Replace("*", this.ModeName);
                    if (!String.IsNullOrWhiteSpace(curveSet))
                    {
                        oc.IPCurveName = curveSet + ":" + oc.IPCurveName;
                    }
                    oc.Selected = true;
                    _modeOutputCurves.Add(oc);
                }
            }
        }

        /// <summary>
        /// Returns -999 when the wave is not one of this mode's receivers; otherwise the receiver's
        /// time shift plus sampleNum times SampleRate. For example shift "1.5", sample 10 and rate
        /// 2 give 21.5.
        /// </summary>
        public double CalculateTravelTimeFromSample(double depth,
            ICurve wave, double sampleNum)
        {
            double result = -999;
            int index = this.ReceiverCurves.IndexOf(wave.FullName);
            if (index > -1)
            {
                if (!String.IsNullOrEmpty(this.TimeShiftName[index]))
                {
                    // Uses _well directly, so a well must be attached whenever a non-empty time
                    // shift is present.
                    ICurve timeShift = _well.FindCurve(this.TimeShiftName[index]);
                    if (timeShift == null)
                    {
                        // The entry is not a curve, so it is read as a number; if that parse also
                        // fails TryParse leaves result at 0.
                        Double.TryParse(this.TimeShiftName[index], out result);
                    }
                    else
                    {
                        // The curve is read at the index of the given depth in its own set's depth
                        // curve, passing -99 as the second argument.
                        result = timeShift.Value(timeShift.CurveSet.DepthCurve.GetIndex(depth), -99);
                    }
                }
                else
                {
                    result = 0;
                }
                result += sampleNum * this.SampleRate;
            }
            return result;
        }

        /// <summary>
        /// Returns -999 for an empty name or a name not among ReceiverCurves; otherwise the
        /// distance at the same index.
        /// </summary>
        public double GetTxRxDistanceForRx(string rxCurveName)
        {
            if (String.IsNullOrEmpty(rxCurveName))
            {
                return -999;
            }
            int index = this.ReceiverCurves.IndexOf(rxCurveName);
            if (index > -1)
            {
                return _distanceFromTransmitterToReceivers[index];
            }
            return -999;
        }

        /// <summary>
        /// Computes a depth shift from how far the chosen receivers' mean distance lies from the
        /// mean over all receivers, then adds that offset to DepthShift or subtracts it depending
        /// on orientation. For example distances 10,11,12,13 average 11.5; receivers at 10 and 11
        /// average 10.5, so with DepthShift 0 the result is -1.0 for "Rx above Tx" and +1.0
        /// otherwise. Returns false with distance 0 for an empty receiver list.
        /// </summary>
        public bool GetDepthShiftForRxs(List<String> receivers, out double distance)
        {
            distance = 0;
            if (receivers.Count == 0)
            {
                return false;
            }
            double avgdist = 0;
            foreach (double dist in _distanceFromTransmitterToReceivers)
            {
                double ddist = dist;
                avgdist += ddist;
            }
            avgdist = avgdist / _distanceFromTransmitterToReceivers.Count;
            double rxdist = 0;
            foreach (String name in receivers)
            {
                rxdist += GetTxRxDistanceForRx(name);
            }
            rxdist = rxdist / receivers.Count;
            // An unknown receiver contributes -999 to the sum, which usually drives the average
            // negative; e.g. 10 and -999 average -494.5, so the method reports failure.
            if (rxdist < 0)
            {
                return false;
            }
            if (this.RxTxOrientation == "Rx above Tx")
            {
                distance = this.DepthShift - (avgdist - rxdist);
            }
            else
            {
                distance = this.DepthShift + (avgdist - rxdist);
            }
            return true;
        }

        /// <summary>
        /// Serializes the settings on their own into a standalone document, the fragment
        /// AsXMLDocument imports under its root.
        /// </summary>
        public static XmlDocument GetXMLDoc(ModeSettings settings)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ModeSettings));
            XmlDocument tempDoc = new XmlDocument();
            using (Stream stream = new MemoryStream())
            {
                serializer.Serialize(stream, settings);
                String xmlString = "";
                using (StreamReader reader = new StreamReader(stream))
                {
                    stream.Position = 0;
                    xmlString = reader.ReadToEnd();
                }
                tempDoc.LoadXml(xmlString);
            }
            return tempDoc;
        }

        [System.Xml.Serialization.XmlAttribute()]
        public string ModeName { get; set; }
        /// <summary>
        /// False if there are no receivers or any receiver name is blank. When a well is attached
        /// or can be fetched, each name must also resolve to a curve; without a well only the blank
        /// check applies.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool CurvesFullyDefined
        {
            get
            {
                if (this.ReceiverCurves.Count == 0)
                {
                    return false;
                }
                if (_well == null)
                {
                    FenleVexAPI api = new FenleVexAPI();
                    IDatabase database = api.GetService<IDatabaseFactory>().GetConnectedDatabase();
                    _well = database.ActiveWell;
                }
                foreach (String receiver in this.ReceiverCurves)
                {
                    if (receiver.Trim() == "")
                    {
                        return false;
                    }
                }
                if (_well != null)
                {
                    foreach (String receiver in this.ReceiverCurves)
                    {
                        ICurve curve = _well.FindCurve(receiver);
                        if (curve == null)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public IWell Well
        {
            get { return _well; }
            set { _well = value; }
        }
        /// <summary>
        /// Setting the count resizes the four per-receiver lists to match but leaves ReceiverCurves
        /// unchanged; not persisted, since _RcvCount_ carries the value in XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ReceiverCount
        {
            get
            {
                return _receiverCount;
            }
            set
            {
                _receiverCount = value;
                DefinedTool.ResizeList<double>(_distanceFromTransmitterToReceivers, _receiverCount, 0);
                DefinedTool.ResizeList<string>(_timeShifts, _receiverCount, "0");
                DefinedTool.ResizeList<string>(_gainShifts, _receiverCount, "0");
                DefinedTool.ResizeList<bool>(_selected, _receiverCount, true);
            }
        }
        /// <summary>
        /// Persisted as the ReceiverCount attribute. Setting it only stores the number and leaves
        /// the lists untouched; the constructors and Clone use it after sizing or filling the lists
        /// themselves.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "ReceiverCount")]
        public int _RcvCount_
        {
            get
            {
                return _receiverCount;
            }
            set
            {
                _receiverCount = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute()]
        public string RxTxOrientation { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public double DepthShift { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public double SampleRate { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public double[] DistanceFromTransmitterToReceiverVal
        {
            get 
            {
                return _distanceFromTransmitterToReceivers.ToArray();
            }
        }
        /// <summary>
        /// Both shift views loop to ReceiverCount, so the underlying list must hold at least that
        /// many entries; the Val form converts each entry with getCurveNumOrZero, so curve-named
        /// shifts appear as 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double[] TimeShiftVal
        {
            get 
            {
                List<double> result = new List<double>();
                for (int i = 0; i < ReceiverCount; i++)
                {
                    result.Add(getCurveNumOrZero(_timeShifts[i]));
                }
                return result.ToArray();
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public String[] TimeShiftName
        {
            get
            {
                List<String> result = new List<String>();
                for (int i = 0; i < ReceiverCount; i++)
                {
                    result.Add(_timeShifts[i]);
                }
                return result.ToArray();
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public double[] GainShiftVal
        {
            get 
            {
                List<double> result = new List<double>();
                for (int i = 0; i < ReceiverCount; i++)
                {
                    result.Add(getCurveNumOrZero(_gainShifts[i]));
                }
                return result.ToArray();
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public String[] GainShiftName
        {
            get
            {
                List<String> result = new List<String>();
                for (int i = 0; i < ReceiverCount; i++)
                {
                    result.Add(_gainShifts[i]);
                }
                return result.ToArray();
            }
        }
        /// <summary>
        /// Builds a new IndexableBooleans over the live _selected list on every read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IndexableBooleans SelectedVal
        {
            get { return new IndexableBooleans(_selected); }
        }

        public int InputCurveCount
        {
            get
            {
                return ReceiverCurves.Count;
            }
        }

        /// <summary>
        /// Steps through the receiver curves one per call, and the first call has to pass reset
        /// true. A reset resolves every name against the well, fetching the active well if none is
        /// attached. Null is returned both after the last curve and for any name the well could not
        /// find.
        /// </summary>
        public ICurve GetNextModeInputCurve(bool reset)
        {
            if (reset)
            {
                if (_well == null)
                {
                    FenleVexAPI api = new FenleVexAPI();
                    IDatabase database = api.GetService<IDatabaseFactory>().GetConnectedDatabase();
                    _well = database.ActiveWell;
                }
                _inputCurves = new List<ICurve>();
                foreach (String curveName in ReceiverCurves)
                {
                    _inputCurves.Add(_well.FindCurve(curveName));
                }
                _modeInputCurvesEnumerator = _inputCurves.GetEnumerator();
            }
            bool ok = _modeInputCurvesEnumerator.MoveNext();
            if (ok)
            {
                return (ICurve)_modeInputCurvesEnumerator.Current;
            }
            return null;
        }

        /// <summary>
        /// Steps through the output curves one per call, and the first call must pass reset true.
        /// Because this enumerates the live list, any change to it (such as DefineOutputCurves
        /// clearing it) makes the next MoveNext throw until a reset.
        /// </summary>
        public IModeOutputCurve GetNextModeOutputCurve(bool reset)
        {
            if (reset)
            {
                _modeOutputCurvesEnumerator = _modeOutputCurves.GetEnumerator();
            }
            bool ok = _modeOutputCurvesEnumerator.MoveNext();
            if (ok)
            {
                return (IModeOutputCurve)_modeOutputCurvesEnumerator.Current;
            }
            return null;
        }

        [System.Xml.Serialization.XmlAttribute]
        public string InputCurveMask
        {
            get;
            set;
        }

        /// <summary>
        /// The list properties are get-only; the XML serializer adds the read entries to the
        /// existing list, so these are filled by appending when a mode is loaded.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem(ElementName = "DistanceFromTransmitterToReceiver", IsNullable = false)]
        public List<double> DistanceFromTransmitterToReceivers
        {
            get
            {
                return _distanceFromTransmitterToReceivers;
            }
        }

        [System.Xml.Serialization.XmlArrayItem(ElementName = "TimeShift", IsNullable = false)]
        public List<string> TimeShifts
        {
            get
            {
                return _timeShifts;
            }
        }

        [System.Xml.Serialization.XmlArrayItem(ElementName = "GainShift", IsNullable = false)]
        public List<string> GainShifts
        {
            get
            {
                return _gainShifts;
            }
        }

        /// <summary>
        /// Serialized as repeated Selected elements directly under the mode element rather than
        /// inside a wrapper array element.
        /// </summary>
        [System.Xml.Serialization.XmlElement()]
        public List<bool> Selected
        {
            get
            {
                return _selected;
            }
        }

        /// <summary>
        /// Not persisted; after loading, these are regenerated by DefinedTool from its output curve
        /// mask and set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<ModeOutputCurve> ModeOutputCurves
        {
            get
            {
                return _modeOutputCurves;
            }
        }
    }

}
