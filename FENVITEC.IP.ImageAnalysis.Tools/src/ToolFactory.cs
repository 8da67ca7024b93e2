/*
 * Turns tool definitions stored as XML into Tool objects, either from template files through the
 * base factory or from length-prefixed streams. Both paths pick the tool type from the first
 * direct child of the root whose name matches a known tool class, ignoring case. Older layouts are
 * then rewritten in the DOM: pad-based, dipmeter and caliper tools gain a Stages level, and
 * matching acoustic templates gain a travel-time divisor element. Templates are schema-validated
 * and, if upgraded and valid, saved back to their file; stream definitions skip validation. The
 * element is then stripped of its namespace, deserialised with XmlSerializer, fixed up and sorted.
 */
#region Using directives

using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.ImageAnalysis.Tools.Rotational;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

#endregion

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>
    /// Manages loading and saving <see cref="Tool"/> instances to/from XML.<br/>
    /// All methods in concrete subclasses will validate loaded tools against the present schema.
    /// </summary>
    public class ToolFactory : AbstractFactory<Tool>
    {
        #region Nested Type: LoadedFrom

        /// <summary>
        /// Controls validation: only Template loads are schema-checked and may be written back to
        /// disk.
        /// </summary>
        private enum LoadedFrom
        {
            Template,
            Well
        }

        #endregion

        /// <summary>
        /// Single shared instance, since the constructor is private. lastFilename and
        /// lastSchemaFolder live on it, so every template load through it shares them.
        /// </summary>
        public static readonly ToolFactory Instance = new ToolFactory();

        /// <summary>
        /// The name of the tool definition schema for well-mounted tool instances.
        /// </summary>
        public const string SchemaFilename = "ImageTool.xsd";

        public const string ImageToolSchemaNamespace = "http://www.InteractivePetrophysics.com/ImageTool";
        /// <summary>
        /// Chunk size in bytes for Load(Stream); 10*1024 is 10240.
        /// </summary>
        private const int bufferSize = 10*1024;

        #region Fields

        /// <summary>
        /// Set by Load(filename, schemaFolder) before the base load. ValidateTemplate uses it to
        /// report errors against the right file and to save upgrades to it.
        /// </summary>
        private string lastFilename = ""; // cached for validation errors
        private string lastSchemaFolder = ""; // cached for validation errors

        #endregion

        #region Constructors

        private ToolFactory()
        {
        }

        #endregion

        public RotationalTool CreateAcousticTool()
        {
            return new AcousticTool();
        }

        public PadBasedTool CreatePadBasedTool()
        {
            return new PadBasedTool();
        }

        public override Tool Load(string filename, string schemaFolder)
        {
            lastFilename = filename;
            lastSchemaFolder = schemaFolder;
            return base.Load(filename, schemaFolder, SchemaFilename, ImageToolSchemaNamespace, "tool",
                             false);
        }

        /// <summary>
        /// Reads one definition from the stream's current position: a 4-byte Int32 length in the
        /// machine's byte order (via BitConverter), then that many bytes of XML. Returns null if
        /// the stream is already at its end. The definition is marked as loaded from a well, so the
        /// DOM is still upgraded but neither validated nor saved.
        /// </summary>
        public Tool Load(System.IO.Stream stream)
        {
            if (stream.Position < stream.Length)
            {
                int length = 0;
                var buffer = new byte[4];
                int bytesRead = stream.Read(buffer, 0, buffer.Length);
                if (bytesRead == buffer.Length)
                {
                    length = BitConverter.ToInt32(buffer, 0);
                }
                else
                {
                    throw new ToolException("Could not read tool definition length from the input stream");
                }

                using (var toolStream = new System.IO.MemoryStream())
                {
                    buffer = new byte[bufferSize];
                    int totalBytesUsed = 0;
                    bytesRead = bufferSize;
                    // Reads in chunks of at most 10240 bytes, trimming the last chunk to what
                    // remains. It stops when the length is reached or a read returns less than a
                    // full chunk. Example: a length of 25000 reads 10240, 10240 and 4520. A short
                    // read in the middle ends the loop early, and the length check below then
                    // throws.
                    while (totalBytesUsed < length && bytesRead == bufferSize)
                    {
                        int bytesToRead = bufferSize;
                        if ((length - totalBytesUsed) < bytesToRead)
                        {
                            bytesToRead = length - totalBytesUsed;
                        }

                        bytesRead = stream.Read(buffer, 0, bytesToRead);
                        if (bytesRead > 0)
                        {
                            toolStream.Write(buffer, 0, bytesRead);
                            totalBytesUsed += bytesRead;
                        }
                    }

                    toolStream.Flush();
                    // Rewound so XmlReader parses from the first copied byte rather than the end.
                    toolStream.Position = 0;

                    if (totalBytesUsed != length)
                    {
                        throw new ToolException("Not enough tool definition data in the input stream");
                    }

                    try
                    {
                        using (XmlReader reader = XmlReader.Create(toolStream))
                        {
                            var doc = new XmlDocument();
                            doc.Load(reader);
                            return DeserialiseFromXml(doc, LoadedFrom.Well);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while parsing or deserialising is reported as an invalid
                        // definition, with the full exception text appended.
                        throw new ToolException("Tool definition not valid: " + ex);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Entry point used by the base Load for files; it marks the document as a template so it
        /// gets validated.
        /// </summary>
        protected override Tool DeserialiseFromXml(XmlDocument xml)
        {
            return DeserialiseFromXml(xml, LoadedFrom.Template);
        }

        /// <summary>
        /// Scans only the root's direct children. Each is compared, ignoring case, with the nine
        /// known tool class names, and the first match decides the type. Returns null when no child
        /// matches.
        /// </summary>
        private Tool DeserialiseFromXml(XmlDocument xml, LoadedFrom loadedFrom)
        {
            Type toolType = null;
            XmlNode toolXmlNode = null;

            foreach (XmlNode node in xml.DocumentElement.ChildNodes)
            {
                if (node.Name.ToLower() == typeof (LWDTool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof (LWDTool);
                    break;
                }
                if (node.Name.ToLower() == typeof (AcousticTool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof (AcousticTool);
                    break;
                }
                if (node.Name.ToLower() == typeof (RotationalTool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof (RotationalTool);
                    break;
                }
                if (node.Name.ToLower() == typeof (Scan360Tool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof (Scan360Tool);
                    break;
                }
                if (node.Name.ToLower() == typeof (Image360Tool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof (Image360Tool);
                    break;
                }
                if (node.Name.ToLower() == typeof(MITTool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof(MITTool);
                    break;
                }
                if (node.Name.ToLower() == typeof (DipmeterTool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof (DipmeterTool);
                    break;
                }
                if (node.Name.ToLower() == typeof (CaliperTool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof (CaliperTool);
                    break;
                }
                if (node.Name.ToLower() == typeof (PadBasedTool).Name.ToLower())
                {
                    toolXmlNode = node;
                    toolType = typeof (PadBasedTool);
                    break;
                }
            }

            if (toolType != null)
            {
                return DeserialiseFromXml(toolXmlNode, toolType, loadedFrom);
            }

            return null;
        }

        /// <summary>
        /// Upgrades are chosen by exact type, so the pad-based, dipmeter and caliper types each
        /// need their own check to reach UpgradePadBasedTool.
        /// </summary>
        private Tool DeserialiseFromXml(XmlNode node, Type toolType, LoadedFrom loadedFrom)
        {
            bool upgraded = false;
            if (toolType == typeof (PadBasedTool))
            {
                // new tools will not be upgraded
                upgraded = UpgradePadBasedTool(node);
            }
            if (toolType == typeof (DipmeterTool))
            {
                // new tools will not be upgraded
                upgraded = UpgradePadBasedTool(node);
            }
            if (toolType == typeof (CaliperTool))
            {
                // new tools will not be upgraded
                upgraded = UpgradePadBasedTool(node);
            }
            if (toolType == typeof (AcousticTool))
            {
                // new tools will not be upgraded
                upgraded = UpgradeAcousticTool(node);
            }

            // validate template only - well loaded tools must be valid
            if (loadedFrom == LoadedFrom.Template)
            {
                // Runs after the upgrade, so the rewritten document is the one that is checked and
                // possibly saved.
                ValidateTemplate(node, upgraded);
            }

            var serialiser = new XmlSerializer(toolType);

            var xpc = new XmlParserContext(null, null, null, XmlSpace.None);
            // remove namespace prefixes so we can use the same element type definitions for different (older versions of) schemas
            using (var reader = new XmlTextReader(GetXmlFragmentWithoutNamespace(node, ImageToolSchemaNamespace),
                                                  XmlNodeType.Element, xpc))
            {
                // The serialiser was built for the concrete type found by element name, so the
                // cast to Tool holds for each of the nine types.
                var tool = (Tool) serialiser.Deserialize(reader);
                tool.Fixup();
                tool.SortContents();
                return tool;
            }
        }

        /// <summary>
        /// Validates the whole owner document, not just the tool element, against the schema in
        /// lastSchemaFolder, and uses lastFilename in error reports. A failed validation does not
        /// stop the load here. When the document is valid and was upgraded, it is written over
        /// lastFilename; write errors are ignored, so a read-only template still loads.
        /// </summary>
        private void ValidateTemplate(XmlNode node, bool wasUpgraded)
        {
            using (var stream = new System.IO.MemoryStream())
            {
                node.OwnerDocument.Save(stream);
                stream.Position = 0;

                if (base.Validate(stream, lastSchemaFolder, SchemaFilename, ImageToolSchemaNamespace, lastFilename, "tool"))
                {
                    if (wasUpgraded)
                    {
                        // save upgraded version
                        try
                        {
                            node.OwnerDocument.Save(lastFilename);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on an element named exactly AcousticTool whose TemplateName starts with one of
        /// two prefixes. For those it adds a DivideTravelTimeByConstant element in the tool's
        /// namespace (text true, Used true, Divisor 5 for the first prefix and 10 otherwise). It
        /// also removes any DivideTravelTimeByTen element. It returns true for every matching
        /// template, even one already upgraded, so a valid template is saved again.
        /// </summary>
        public bool UpgradeAcousticTool(XmlNode node)
        {
            var namespaceManager = new XmlNamespaceManager(node.OwnerDocument.NameTable);
            namespaceManager.AddNamespace("ip", ImageToolSchemaNamespace);

            if (node.Name == "AcousticTool")
            {
                XmlNode child = node;

                string templateName = child.Attributes.GetNamedItem("TemplateName").Value;

                // use prefix matching to handle custom design renames
                if (templateName.StartsWith("Halliburton CAST") || templateName.StartsWith("Baker CBIL"))
                {
                    // create DivideTravelTimeByConstant node
                    XmlNode n = node.OwnerDocument.CreateNode(XmlNodeType.Element, "DivideTravelTimeByConstant",
                                                              node.NamespaceURI);
                    n.InnerText = "true";
                    XmlAttribute a;

                    // set "Used" attribute
                    a = node.OwnerDocument.CreateAttribute("Used");
                    a.Value = "true";
                    n.Attributes.Append(a);

                    // set "Divisor" attribute
                    a = node.OwnerDocument.CreateAttribute("Divisor");
                    // use prefix matching to handle custom design renames
                    if (templateName.StartsWith("Halliburton CAST"))
                        a.Value = "5";
                    else
                        a.Value = "10";
                    // The new element is appended below only if the text
                    // DivideTravelTimeByConstant appears nowhere in the tool's markup. This is a
                    // substring test over the whole subtree.
                    n.Attributes.Append(a);

                    // check it doesn't already exist
                    if (!child.OuterXml.Contains("DivideTravelTimeByConstant"))
                    {
                        // append node
                        child.AppendChild(n);
                    }

                    // remove "DivideTravelTimeByTen" node
                    XmlNode divideByTenNode = child.SelectSingleNode("ip:DivideTravelTimeByTen", namespaceManager) ??
                                              child.SelectSingleNode("DivideTravelTimeByTen");
                    // The old element was looked up with the ip prefix first, then unqualified, so
                    // both namespaced and plain documents are covered.
                    if (divideByTenNode != null)
                    {
                        child.RemoveChild(divideByTenNode);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <seealso cref="Validate(string, string, string, string)">Validate()</seealso>
        public override bool Validate(string filename, string schemaFolder)
        {
            return base.Validate(filename, schemaFolder, SchemaFilename, ImageToolSchemaNamespace, "tool");
        }

        /// <summary>
        /// Type tests run in the listed order, and the first one that passes picks the generator;
        /// any other tool gets null.
        /// </summary>
        public SlipiRecipeGenerator GetSlipiRecipeGenerator(Tool tool)
        {
            if (tool is PadBasedTool)
            {
                return new PadBasedSlipiRecipeGenerator();
            }

            if (tool is AcousticTool)
            {
                return new AcousticSlipiRecipeGenerator();
            }

            if (tool is LWDTool)
            {
                return new LWDSlipiRecipeGenerator();
            }

            if (tool is Image360Tool)
            {
                return new Image360SlipiRecipeGenerator();
            }

            if (tool is MITTool)
            {
                return new MITSlipiRecipeGenerator();
            }

            return null;
        }

        #region Upgrades

        /// <summary>
        /// Uses the two-stage split when IsOMRIStagelessTool holds, otherwise the single-stage
        /// wrap.
        /// </summary>
        private bool UpgradePadBasedTool(XmlNode node)
        {
            if (IsOMRIStagelessTool(node))
            {
                return UpgradeOMRIToolToHaveStages(node);
            }
            else
            {
                return UpgradePadBasedToolToHaveStages(node);
            }
        }

        /// <summary>
        /// Wraps an existing top-level Arms element into Stages/Stage with Name "Main". Returns
        /// false and leaves the node alone if Stages already exists or there is no Arms element.
        /// New elements take the namespace of the node's parent.
        /// </summary>
        private bool UpgradePadBasedToolToHaveStages(XmlNode node)
        {
            XmlNode stagesNode = GetChildNode(node, "Stages");
            if (stagesNode == null)
            {
                XmlNode armsNode = GetChildNode(node, "Arms");
                if (armsNode != null)
                {
                    stagesNode = node.OwnerDocument.CreateElement("Stages", node.ParentNode.NamespaceURI);

                    XmlNode stageNode = node.OwnerDocument.CreateElement("Stage", node.ParentNode.NamespaceURI);
                    XmlAttribute nameAttr = node.OwnerDocument.CreateAttribute("Name");
                    nameAttr.Value = "Main";
                    stageNode.Attributes.Append(nameAttr);
                    stagesNode.AppendChild(stageNode);

                    // ReplaceChild must come first, because it needs armsNode to still be a child
                    // of node. The AppendChild below then moves armsNode under the new stage.
                    node.ReplaceChild(stagesNode, armsNode);

                    stageNode.AppendChild(armsNode);

                    if (node.Attributes["Template"] != null)
                    {
                        // Every occurrence of v1.0 in the Template attribute becomes v1.1.
                        node.Attributes["Template"].Value = node.Attributes["Template"].Value.Replace("v1.0", "v1.1");
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first direct child whose Name matches exactly (case-sensitive, any prefix
        /// included), or null if none does.
        /// </summary>
        private XmlNode GetChildNode(XmlNode node, string name)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == name)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// True when TemplateName starts with the given prefix, ignoring case, and there is no
        /// Stages child. It requires a TemplateName attribute to be present.
        /// </summary>
        private bool IsOMRIStagelessTool(XmlNode node)
        {
            return node.Attributes["TemplateName"].Value.ToLower().StartsWith("halliburton omri") &&
                   GetChildNode(node, "Stages") == null;
        }

        /// <summary>
        /// Splits the flat Arms list in two. Upper takes arms at 0, 120 and 240 (stage angle 0,
        /// vertical offset 0); Lower takes arms at 60, 180 and 300 (stage angle 60, vertical offset
        /// 37.2). The new Stages element then replaces Arms, so arms at other angles are not
        /// carried over. A ReferenceStage element naming Upper is appended on every call, even when
        /// nothing was restructured.
        /// </summary>
        private bool UpgradeOMRIToolToHaveStages(XmlNode node)
        {
            bool hasBeenUpgraded = false;

            XmlNode stagesNode = GetChildNode(node, "Stages");
            if (stagesNode == null)
            {
                XmlNode armsNode = GetChildNode(node, "Arms");
                if (armsNode != null)
                {
                    stagesNode = node.OwnerDocument.CreateElement("Stages", node.ParentNode.NamespaceURI);

                    XmlNode upperStageNode = node.OwnerDocument.CreateElement("Stage", node.ParentNode.NamespaceURI);
                    XmlAttribute upperStageNameAttr = node.OwnerDocument.CreateAttribute("Name");
                    upperStageNameAttr.Value = "Upper";
                    upperStageNode.Attributes.Append(upperStageNameAttr);

                    // Both calls read the same original armsNode; the arms kept are cloned, so the
                    // source list stays intact for the Lower call.
                    MoveArmsIntoStage(upperStageNode, armsNode, new double[] {0, 120, 240}, 0, 0);
                    stagesNode.AppendChild(upperStageNode);

                    XmlNode lowerStageNode = node.OwnerDocument.CreateElement("Stage", node.ParentNode.NamespaceURI);
                    XmlAttribute lowerStageNameAttr = node.OwnerDocument.CreateAttribute("Name");
                    lowerStageNameAttr.Value = "Lower";
                    lowerStageNode.Attributes.Append(lowerStageNameAttr);

                    MoveArmsIntoStage(lowerStageNode, armsNode, new double[] {60, 180, 300}, 60, 37.2);
                    stagesNode.AppendChild(lowerStageNode);

                    node.ReplaceChild(stagesNode, armsNode);

                    if (node.Attributes["Template"] != null)
                    {
                        node.Attributes["Template"].Value = node.Attributes["Template"].Value.Replace("v1.0", "v1.1");
                    }
                    hasBeenUpgraded = true;
                }
            }

            XmlNode referenceStageNode = node.OwnerDocument.CreateElement("ReferenceStage", node.ParentNode.NamespaceURI);
            referenceStageNode.InnerText = "Upper";
            node.AppendChild(referenceStageNode);

            return hasBeenUpgraded;
        }

        /// <summary>
        /// Writes the stage's Angle and VerticalOffset attributes. It then copies every arm whose
        /// Angle exactly equals one of armAngles into a new Arms element.
        /// </summary>
        private void MoveArmsIntoStage(XmlNode stageNode, XmlNode armsNode, double[] armAngles, double stageAngle,
                                       double stageVerticalOffset)
        {
            XmlAttribute stageAngleAttr = stageNode.OwnerDocument.CreateAttribute("Angle");
            // Stage values are written with the invariant culture, so 37.2 is always "37.2".
            stageAngleAttr.Value = stageAngle.ToString(CultureInfo.InvariantCulture);
            stageNode.Attributes.Append(stageAngleAttr);

            XmlAttribute stageVerticalOffsetAttr = stageNode.OwnerDocument.CreateAttribute("VerticalOffset");
            stageVerticalOffsetAttr.Value = stageVerticalOffset.ToString(CultureInfo.InvariantCulture);
            stageNode.Attributes.Append(stageVerticalOffsetAttr);

            XmlNode newArmsNode = stageNode.OwnerDocument.CreateElement("Arms", stageNode.NamespaceURI);

            foreach (XmlNode armNode in armsNode.ChildNodes)
            {
                string armAngleString = armNode.Attributes["Angle"].Value;
                // Parsed with the invariant culture, so "120" and "120.0" both match 120.
                double armAngle = Double.Parse(armAngleString, CultureInfo.InvariantCulture);

                bool shouldIncludeArm = false;
                foreach (double specifiedArmAngle in armAngles)
                {
                    if (specifiedArmAngle == armAngle)
                    {
                        shouldIncludeArm = true;
                    }
                }

                if (shouldIncludeArm)
                {
                    string armVerticalOffsetString = armNode.Attributes["VerticalOffset"].Value;
                    Double.Parse(armVerticalOffsetString, CultureInfo.InvariantCulture);

                    XmlNode newArmNode = armNode.CloneNode(true);
                    newArmsNode.AppendChild(newArmNode);

                    // Arm angles become relative to the stage: 300 in a stage at 60 becomes 240.
                    // The arm's and its pads' vertical offsets are set to 0.
                    newArmNode.Attributes["Angle"].Value = (armAngle - stageAngle).ToString();
                    newArmNode.Attributes["VerticalOffset"].Value = "0";

                    XmlNode padsNode = GetChildNode(newArmNode, "Pads");
                    if (padsNode != null)
                    {
                        foreach (XmlNode padNode in padsNode.ChildNodes)
                        {
                            padNode.Attributes["VerticalOffset"].Value = "0";
                        }
                    }
                }
            }

            // Added once every arm has been copied; an empty Arms element is still added if no
            // angle matched.
            stageNode.AppendChild(newArmsNode);
        }

        #endregion
    }
}
