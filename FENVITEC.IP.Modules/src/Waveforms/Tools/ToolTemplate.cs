/*
 * Holds one acoustic tool definition and saves and restores it as an XML file. Store serializes
 * the template's own attribute fields with XmlSerializer, then appends one element per
 * ModeParameter and ModeSettings entry beside it under an AcousticWaveformToolDefinition root.
 * This is needed because both dictionaries are XmlIgnore, so the serializer skips them. Load walks
 * that root's children in order: the ToolTemplate element creates the result, and each later mode
 * parameter or settings element is added to it, keyed by mode name. MaxReceivers is derived once
 * from Settings and cached in _maxReceivers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using FENVITEC.IP.Utils;
using FENVITEC.IP.Modules.Waveforms.WaveformSession;

using FENVITEC.IP.Services;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.Modules.Waveforms.Tools
{ 
    /// <summary>
    /// Public fields marked XmlAttribute become attributes of the ToolTemplate element. A field
    /// missing from a file keeps its initializer, because XmlSerializer builds the object with the
    /// parameterless constructor first. For example, an element with no SemblanceMethod attribute
    /// loads as "Semblance".
    /// </summary>
    [Serializable]
    public class ToolTemplate
    {
        [XmlAttribute]
        public string Name = "";
        [XmlAttribute]
        public string Company = "";
        [XmlAttribute]
        public string PrimaryOutputCurves = "";
        [XmlAttribute]
        public string SecondaryOutputCurves = "";
        [XmlAttribute]
        public string PlotFileNameBasic = "";
        [XmlAttribute]
        public string PlotFileNameVendor = "";
        [XmlAttribute]
        public string PlotFileNameAnisotropy = "";
        [XmlAttribute]
        public string AzimuthCurve = "";
        [XmlAttribute]
        public double AzimuthOffset;
        [XmlAttribute]
        public string GainAction = "";
        [XmlAttribute]
        public string TimeUnits = "";
        /// <summary>
        /// Declared as Dictionary but created as SerializableDictionary. XmlIgnore keeps these out
        /// of the ToolTemplate element, and Store and Load carry them as separate sibling elements
        /// instead.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, ModeParameter> Parameters = new SerializableDictionary<string, ModeParameter>();
        [XmlIgnore]
        public Dictionary<string, ModeSettings> Settings = new SerializableDictionary<string, ModeSettings>();
        [XmlAttribute]
        public string Comments = "";

        [XmlAttribute]
        public string ModeOutputCurveMask = "";

        [XmlAttribute]
        public string AnisotropyMethod = "Alford (Time)";
        
        [XmlAttribute]
        public bool AnisoDiagnostics = false;
        
        [XmlAttribute]
        public bool AnisoLog = false;
        
        [XmlAttribute]
        public bool SaveAniso = false;

        [XmlAttribute]
        public double AnisoRotation = 1.0;

        [XmlAttribute]
        public string SemblanceMethod = "Semblance";
        
        [XmlAttribute]
        public bool SemblanceDescription = false;
        
        [XmlAttribute]
        public bool Diagnostics = false;
        
        [XmlAttribute]
        public bool PreviewLog = false;
        
        [XmlAttribute]
        public bool FillGaps = false;
        
        [XmlAttribute]
        public bool DispersionCorrection = false;
        
        [XmlAttribute]
        public double DispersionCorrectionValue = 0.0f;
        
        [XmlAttribute]
        public bool SaveResults = true;

        [XmlAttribute]
        public int NptsToSmooth;

        /// <summary>
        /// -1 means the value has not been computed yet. MaxReceivers replaces it on the first read
        /// and never recomputes, so changes made to Settings afterwards are not reflected.
        /// </summary>
        private int _maxReceivers = -1;

        public ToolTemplate()
        {
        }
        /// <summary>
        /// Sets only the four naming fields; every other field keeps its initializer.
        /// </summary>
        public ToolTemplate(string name, string company, string primaryOutputCurves, string secondaryOutputCurves, int receivers)
        {
            Name = name;
            Company = company;
            PrimaryOutputCurves = primaryOutputCurves;
            SecondaryOutputCurves = secondaryOutputCurves;
        }

        /// <summary>
        /// Only ever returns true. Any failure, including one from the file system or the
        /// serializer, surfaces as an Exception that wraps the original as InnerException.
        /// </summary>
        public static bool Store(string fileName, ToolTemplate template)
        {
            try
            {
                //verify the file doesn't exist; if it does, delete it
                if (File.Exists(fileName))
                {
                    // Clearing the attributes first lets a read-only file be deleted. The delete
                    // is needed because the file is later opened with FileMode.CreateNew, which
                    // fails if the file exists.
                    File.SetAttributes(fileName, FileAttributes.Normal);
                    File.Delete(fileName);
                }

                //create a document to write to the file
                XmlDocument outDoc = new XmlDocument();

                //create a root node - "AcousticWaveformToolDefinition"
                XmlElement myXmlRoot = outDoc.CreateElement("AcousticWaveformToolDefinition");
                outDoc.AppendChild(myXmlRoot);

                
               //create an xmlserializer to serialize this object to an XmlDocument
                XmlSerializer ser = new XmlSerializer(typeof(ToolTemplate));

                //create an xmlDocument
                XmlDocument doc = new XmlDocument();

                //serialize the object to the document
                using (System.IO.Stream strm = new MemoryStream())
                {
                    // Serialize leaves the stream at its end, so Position is reset before
                    // ReadToEnd. Without that the string would be empty and LoadXml would throw.
                    ser.Serialize(strm, template);
                    string str = "";
                    using (StreamReader myReader = new StreamReader(strm))
                    {
                        strm.Position = 0;
                        str = myReader.ReadToEnd();
                    }
                    doc.LoadXml(str);
                }

                //convert the XmlDocument containing the serialized data to an XmlNode so that we can append it to outDoc
                XmlNode modeResultsNode = outDoc.ImportNode(doc.DocumentElement, true);
                // The ToolTemplate element is appended before any mode element. Load relies on
                // this order and ignores mode elements read before it.
                myXmlRoot.AppendChild(modeResultsNode);

                //remove unwanted namespaces
                modeResultsNode.Attributes.Remove(modeResultsNode.Attributes["xmlns:xsi"]);
                modeResultsNode.Attributes.Remove(modeResultsNode.Attributes["xmlns:xsd"]);

                //import the mode parameters
                foreach (KeyValuePair<string, ModeParameter> kv in template.Parameters)
                {
                    XmlDocument modeParms = ModeParameter.GetXMLDoc(kv.Value);
                    XmlNode modeParmNode = outDoc.ImportNode(modeParms.DocumentElement, true);
                    myXmlRoot.AppendChild(modeParmNode);

                    //remove unwanted namespaces
                    modeParmNode.Attributes.Remove(modeParmNode.Attributes["xmlns:xsi"]);
                    modeParmNode.Attributes.Remove(modeParmNode.Attributes["xmlns:xsd"]);
                }
                // Settings follow the parameters; each is written through ModeSettings.GetXMLDoc
                // and keyed again by ModeName on load.
                foreach (KeyValuePair<string, ModeSettings> kv in template.Settings)
                {
                   XmlDocument modeSettings = ModeSettings.GetXMLDoc(kv.Value);
                   XmlNode modeSetNode = outDoc.ImportNode(modeSettings.DocumentElement, true);
                   myXmlRoot.AppendChild(modeSetNode);

                    //remove unwanted namespaces
                   modeSetNode.Attributes.Remove(modeSetNode.Attributes["xmlns:xsi"]);
                   modeSetNode.Attributes.Remove(modeSetNode.Attributes["xmlns:xsd"]);

                }
                //create namespaces that CSharp likes to see -- otherwise, a VB Namespace bumps into the C# defaults.
                XmlAttribute xsiAttr = outDoc.CreateAttribute("xmlns:xsi");
                xsiAttr.Value = "http://www.w3.org/2001/XMLSchema-instance";
                myXmlRoot.Attributes.Append(xsiAttr);

                //create namespaces that CSharp likes to see -- otherwise, a VB Namespace bumps into the C# defaults.
                XmlAttribute xsdAttr = outDoc.CreateAttribute("xmlns");
                xsdAttr.Value = "http://www.w3.org/2001/XMLSchema-instance";
                myXmlRoot.Attributes.Append(xsdAttr);

               //write to disk
                using (FileStream fileStream = new FileStream(fileName, FileMode.CreateNew))
                {
                    StreamWriter writer = new StreamWriter(fileStream);

                    System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(writer);
                    xmlWriter.Formatting = Formatting.Indented;
                    outDoc.WriteContentTo(xmlWriter);
                    // Flush pushes buffered text through the XmlTextWriter and the StreamWriter
                    // before the FileStream is closed. Without it the file could end up truncated
                    // or empty.
                    xmlWriter.Flush();
                    fileStream.Close();
                }
                
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Error storing Tool Template to file:" + System.Environment.NewLine +ex.Message, ex);
            }
            
        }
        
        private static void VerifyXmlErrors(object sender, System.Xml.Schema.ValidationEventArgs args)
        { 

        }

        public static ToolTemplate Load(string fileName)
        {
            ToolTemplate retVal = null;
            // Declared outside the try so that the last fragment being deserialized can be added
            // to the error message.
            string xml="";
            try
            {
                // A missing template file is not an error: the method returns null.
                if (File.Exists(fileName))
                {
                    FileInfo myInfo = new FileInfo(fileName);
                    // The schema must sit beside the template as AcousticTool.xsd. If it is
                    // absent, the throw is caught below and rewrapped with the template file name.
                    string schemaFileName = myInfo.DirectoryName + "\\AcousticTool.xsd";
                    if (!File.Exists(schemaFileName)) throw new Exception("Can't find file " + schemaFileName);
                    using (System.IO.FileStream inputStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(inputStream))
                        {
                            //Create a Document object and load the data into it.
                            XmlDocument inDoc = new XmlDocument();
                            // A null target namespace tells the schema set to use the schema's own
                            // targetNamespace.
                            inDoc.Schemas.Add(null, schemaFileName);

                            inDoc.Load(reader);

                            inDoc.Validate(VerifyXmlErrors);

                            foreach (XmlNode n in inDoc.DocumentElement.ChildNodes)
                            {
                                // Element names are compared case-insensitively against the type
                                // names, so toolTemplate and TOOLTEMPLATE also match.
                                if (n.Name.ToLower() == typeof(ToolTemplate).Name.ToLower())
                                {
                                    // The node's outer XML is passed through
                                    // WFGlobal.RemoveNamespacesFromXml and reparsed on its own, so
                                    // the serializer reads just this element.
                                    xml = WFGlobal.RemoveNamespacesFromXml(n.OuterXml);

                                    using (StringReader sReader = new StringReader(xml))
                                    {
                                        using (System.Xml.XmlReader outerReader = XmlReader.Create(sReader))
                                        {
                                            // MoveToContent skips any leading declaration or
                                            // whitespace, so Deserialize starts on the element
                                            // itself.
                                            outerReader.MoveToContent();

                                            XmlSerializer ser = new XmlSerializer(typeof(ToolTemplate));
                                            retVal = ser.Deserialize(outerReader) as ToolTemplate;
                                        }

						}
                                }
                                else if (n.Name.ToLower() == typeof(ModeParameter).Name.ToLower())
                                {
                                    // Mode elements that come before the ToolTemplate element are
                                    // dropped, because there is no template yet to attach them to.
                                    if (retVal != null)
                                    {
                                        //restore the mode parameter
                                        xml = WFGlobal.RemoveNamespacesFromXml(n.OuterXml);

                                        using (StringReader sReader = new StringReader(xml))
                                        {
                                            using (System.Xml.XmlReader outerReader = XmlReader.Create(sReader))
                                            {
                                                outerReader.MoveToContent();

                                                XmlSerializer ser = new XmlSerializer(typeof(ModeParameter));
                                                ModeParameter param = ser.Deserialize(outerReader) as ModeParameter;
                                                // On a duplicate ModeName the first element read
                                                // wins and later ones are ignored.
                                                if (param != null && !retVal.Parameters.ContainsKey(param.ModeName))
                                                    retVal.Parameters.Add(param.ModeName, param);
                                            }
                                        }
                                    }
                                }
                                else if (n.Name.ToLower() == typeof(ModeSettings).Name.ToLower())
                                {
                                    if (retVal != null)
                                    {
                                        //restore the mode setting
                                        xml = WFGlobal.RemoveNamespacesFromXml(n.OuterXml);

                                        using (StringReader sReader = new StringReader(xml))
                                        {
                                            using (XmlReader outerReader = XmlReader.Create(sReader))
                                            {
                                                outerReader.MoveToContent();

                                                XmlSerializer ser = new XmlSerializer(typeof(ModeSettings));
                                                ModeSettings setting = ser.Deserialize(outerReader) as ModeSettings;
                                                if (setting != null && !retVal.Settings.ContainsKey(setting.ModeName))
                                                    retVal.Settings.Add(setting.ModeName, setting);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
                return retVal;
            }
            catch (System.Xml.Schema.XmlSchemaValidationException)
            {
                // A schema validation exception yields null, which TemplateManager skips. Every
                // other exception is rewrapped with the file name and the last XML fragment.
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception("Error loading Tool Template file: " + fileName + System.Environment.NewLine + ex.Message  +System.Environment.NewLine + xml, ex);
            }
            
        }

        public override string ToString()
        {
            // Returns Name alone, or Company:Name when Company has non-blank text. For example,
            // Company " X " and Name "Dipole" give "X:Dipole".
            string retVal = Name;
            if (Company.Trim() != "")
                retVal = Company.Trim() + ":" + retVal;
            return retVal;
        }

        [XmlIgnore]
        public string ModeList
        {
            get
            {
                // Joins the Parameters keys with ", " in the dictionary's enumeration order. For
                // example, keys A and B give "A, B", and an empty Parameters gives an empty
                // string.
                string val = "";
                foreach (KeyValuePair<string, ModeParameter> kv in this.Parameters)
                {
                    if (val == "") val = kv.Key;
                    else val = val + ", " + kv.Key;
                }
                return val;
            }
        }

        [XmlIgnore]
        public int MaxReceivers {
            get 
            {
                if (_maxReceivers < 0)
                {
                    _maxReceivers = 0;
                    // Takes the largest ReceiverCount over all settings; for example, counts 4 and
                    // 8 give 8. With no settings the cached value is 0.
                    foreach (KeyValuePair<string, ModeSettings> kvp in this.Settings)
                    {
                        if (kvp.Value.ReceiverCount > _maxReceivers)
                        {
                            _maxReceivers = kvp.Value.ReceiverCount;
                        }
                    }

                }
                return _maxReceivers; 
            }
        }




    }
}
