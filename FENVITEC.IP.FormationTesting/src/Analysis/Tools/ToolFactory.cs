using System;
using System.IO;
using System.Xml;
using FENVITEC.IP.API;
using FENVITEC.IP.Utils;
using System.Diagnostics;

namespace FENVITEC.IP.FormationTesting.Analysis.Tools
{
    public class ToolFactory : AbstractFactory<Tool>
    {
        #region Singleton

        public static readonly ToolFactory Instance = new ToolFactory();

        #endregion

        #region Private constructor

        private ToolFactory() { }

        #endregion

        // Name of XML schema for tool definitions.
        public const string SchemaFilename = "FormationTestingTool.xsd";

        /// <summary>
        /// Load an toolset definition from a location on disk
        /// </summary>
        /// <param name="filename">The path and filename of the file containing the toolset</param>
        /// <param name="schemaFolder">The Schema folder</param>
        /// <returns>A new <see cref="Tool"/> instance</returns>
        public override Tool Load(string filename, string schemaFolder)
        {
            return base.Load(filename, schemaFolder, SchemaFilename, "tool");
        }

        /// <summary>
        /// Load a toolset definition from a memory stream
        /// </summary>
        /// <param name="stream">The stream to load the tool from</param>
        /// <param name="schemaFolder">The schema folder</param>
        /// <returns>A new <see cref="Tool"/> instance</returns>
        public Tool Load(Stream stream, string schemaFolder)
        {
            // The stream format is a 4-byte length prefix, read with BitConverter in machine byte
            // order, followed by that many bytes of tool XML. A stream that is already at its end
            // returns null.
            if (stream.Position < stream.Length)
            {
                const int bufferSize = 10 * 1024;
                int toolLength = 0;

                byte[] lengthBuffer = new byte[sizeof(Int32)];
                int readLength = stream.Read(lengthBuffer, 0, lengthBuffer.Length);
                if (readLength == lengthBuffer.Length)
                {
                    toolLength = BitConverter.ToInt32(lengthBuffer, 0);
                }
                else
                {
                    throw new ToolException("Could not read tool definition length from the input stream");
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buffer = new byte[bufferSize];
                    int totalRead = 0;
                    readLength = bufferSize;
                    // Reading stops once toolLength bytes are read, or when a read returns less
                    // than a full buffer. A short read may therefore end the loop early, and the
                    // check on totalRead below then throws.
                    while (totalRead < toolLength && readLength == bufferSize)
                    {
                        int readSize = bufferSize;
                        
                        // If reading to the end of the stream we only want to read the
                        // correct amount of bytes
                        if (toolLength - totalRead < readSize)
                        {
                            readSize = toolLength - totalRead;
                        }

                        // read a block of data from the input stream
                        readLength = stream.Read(buffer, 0, readSize);
                        
                        if (readLength != 0)
                        {
                            // write the data to the temp stream
                            ms.Write(buffer, 0, readLength);
                            totalRead += readLength;
                        }
                    }

                    ms.Flush();
                    // The position is rewound so the XmlReader reads from the start of the copied
                    // data.
                    ms.Position = 0;

                    if (totalRead != toolLength)
                    {
                        throw new ToolException("Not enough tool definition data in the input stream");
                    }

                    // Validate xml
                    try
                    {
                        // Set the Namespace
                        string schemaCombined = System.IO.Path.Combine(schemaFolder, SchemaFilename);
                        XmlReaderSettings settings = base.InitialiseXmlReaderSettings(schemaCombined, "http://www.analysis-suite.example/IP");

                        using (XmlReader r = XmlReader.Create(ms, settings))
                        {
                            // Can't validate within the deserilaisation as no schema info
                            // Parse the file and display each of the nodes.
                            XmlDocument doc = new XmlDocument();
                            doc.Load(r);

                            return DeserialiseFromXml(doc);
                        }
                    }
                    catch (Exception xmlEx)
                    {
                        // Any parse, schema or deserialization error is wrapped as a ToolException
                        // with the inner exception's text.
                        throw new ToolException("Tool definition not valid: " + xmlEx);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deserialises a tool definition from xml
        /// </summary>
        /// <param name="xml">xml node</param>
        /// <returns></returns>
        protected override Tool DeserialiseFromXml(XmlDocument xml)
        {
            Type toolType = null;
            XmlNode toolNode = null;

            // Only the first child of the root whose name matches "Tool", case-insensitively, is
            // used. If there is none, the result is null.
            foreach (XmlNode node in xml.DocumentElement.ChildNodes)
            {
                if (node.Name.ToLower() == typeof(Tool).Name.ToLower())
                {
                    toolNode = node;
                    toolType = typeof(Tool);
                    break;
                }
            }

            if (toolType != null)
            {
                return DeserialiseFromXml(toolNode, toolType);
            }

            return null;
        }

        private Tool DeserialiseFromXml(XmlNode node, Type toolType)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(toolType);

            //Create the stream in a way that forces it to use the existing namespace
            //Ignoring the namespace and forcing it works better if we don't push strict validation
            XmlParserContext ctxt = new XmlParserContext(null, null, null, XmlSpace.None);
            // The fragment is read with its namespace stripped so that XmlSerializer binds it
            // without namespace attributes.
            using (XmlTextReader newStream = new XmlTextReader(GetXmlFragmentWithoutNamespace(node), XmlNodeType.Element, ctxt))
            {
                Debug.Assert(serializer.CanDeserialize(newStream));
                Tool tool = (Tool)serializer.Deserialize(newStream);
                return tool;
            }
        }

     
        /// <summary>
        /// Validate a toolset definition from disk
        /// </summary>
        /// <param name="filename">the path and filename of the file to load from</param>
        /// <param name="schemaFolder">The schema folder</param>
        /// <returns>True if the specified file contains a valid xml document, false otherwise</returns>
        public override bool Validate(string filename, string schemaFolder)
        {
            return base.Validate(filename, schemaFolder, SchemaFilename, "tool");
        }

    }
}
