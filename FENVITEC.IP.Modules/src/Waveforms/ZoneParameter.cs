using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;

namespace FENVITEC.IP.Modules.Waveforms
{
   namespace WaveformSession
   {
      /// <summary>
      /// Parameters that apply to each individual zone within a particular Waveform session.
      ///  An active waveform session will keep track of one of these objects for each zone included
      ///  in the session. Each zone parameters object will include a List of ModeParameter
      ///  objects. This List may or may not include parameters for all the possible waveform
      ///  modes as defined in the active session parameters. This allows each zone to apply
      ///  slightly different waveform parameters for only the modes we wish to process.
      /// </summary>
      [ClassInterface(ClassInterfaceType.None)]
      [ComVisible(true)]
      [Serializable]
      public class ZoneParameter
      {
         private string _zoneID;

         // name of the zone
         [XmlAttribute]
         public string ZoneName { get; set; }

         // unique identifier of the zone
         [XmlAttribute]
         public string ZoneID { get { return _zoneID; } }
         // when true, zone can not be edited
         [XmlAttribute]
         public bool ZoneLocked { get; set; }
         // contains any tag for the zone
         [XmlAttribute]
         public string ZoneTag { get; set; }

         // list of the individual parameters per mode for this zone
         [XmlIgnore]
         public List<ModeParameter> ZoneParameters { get; set; }

         /// <summary>
         /// Constructor that initializes an empty list of zone mode parameters
         /// </summary>
         public ZoneParameter()
         {
            ZoneParameters = new List<ModeParameter>();
         }

         /// <summary>
         /// Constructor that includes an ID for the zone
         /// </summary>
         /// <param name="zoneID">ID to uniquely identifier the zone</param>
         public ZoneParameter(string zoneID)
         {
            ZoneParameters = new List<ModeParameter>();
            _zoneID = zoneID;
         }

         /// <summary>
         /// Create a zone parameter object based on the contents of an xml document.
         /// </summary>
         /// <param name="xml">The xml document to construct from</param>
         /// <returns>An initialized zone parameter object or null if document is invalid</returns>
         public static ZoneParameter LoadFromXmlDocument(XmlDocument xml)
         {
            // Stays null until a ZoneParameter element is read, so a document holding no such
            // element returns null.
            ZoneParameter parameters = null;

            // Children are read in document order; the zone element has to come before its mode
            // elements, because each mode is added to the zone object built so far.
            foreach (XmlNode node in xml.DocumentElement.ChildNodes)
            {
               // Element names are compared case-insensitively against the class names, so any
               // other child element is skipped silently.
               if (node.Name.ToLower() == typeof(ZoneParameter).Name.ToLower())
               {
                  // Namespaces are stripped before deserializing so the element matches what
                  // XmlSerializer expects for this type.
                  string nodeText = WFGlobal.RemoveNamespacesFromXml(node.OuterXml);
                  //find zone id and name
                  using (XmlReader reader = XmlReader.Create(new StringReader(nodeText)))
                  {
                     reader.MoveToContent();
                     XmlSerializer ser = new XmlSerializer(typeof(ZoneParameter));

                     // A new zone object replaces any earlier one, dropping modes already added to
                     // it; ZoneParameters is ignored by XML and is filled only by the
                     // ModeParameter elements that follow.
                     parameters = ser.Deserialize(reader) as ZoneParameter;
                  }
               }
               else if (node.Name.ToLower() == typeof(ModeParameter).Name.ToLower())
               {
                  string nodeText = WFGlobal.RemoveNamespacesFromXml(node.OuterXml);

                  using (XmlReader reader = XmlReader.Create(new StringReader(nodeText)))
                  {
                     reader.MoveToContent();
                     XmlSerializer ser = new XmlSerializer(typeof(ModeParameter));

                     // Throws NullReferenceException if a ModeParameter element comes before any
                     // ZoneParameter element.
                     parameters.ZoneParameters.Add(ser.Deserialize(reader) as ModeParameter);
                  }
               }
            }

            return parameters;
         }

         /// <summary>
         /// Create an xml document of this object
         /// </summary>
         /// <returns>The object serialized into an xml document</returns>
         public XmlDocument GetXMLDoc()
         {
            XmlSerializer serializer = new XmlSerializer(typeof(ZoneParameter));
            XmlDocument doc = new XmlDocument();

            // Zone attributes and each mode are written as sibling children of this wrapper
            // element, which is the layout LoadFromXmlDocument walks.
            XmlElement root = doc.CreateElement("AcousticWaveformSessionZone");
            doc.AppendChild(root);

            using (Stream stream = new MemoryStream())
            {
               // ZoneParameters carries XmlIgnore, so only the zone attributes are written here;
               // the modes are appended separately below.
               serializer.Serialize(stream, this);

               string doctext = "";
               using (var sr = new StreamReader(stream))
               {
                  // The serializer leaves the stream at its end; it is rewound so the reader sees
                  // the whole text.
                  stream.Position = 0;
                  doctext = sr.ReadToEnd();
               }

               // the document (without namespaces) is loaded
               XmlDocument WFSessionZone = new XmlDocument();
               WFSessionZone.LoadXml(doctext);

               // Importing is required because a node created in one XmlDocument cannot be
               // appended to another.
               XmlNode xNode = doc.ImportNode(WFSessionZone.DocumentElement, true);
               root.AppendChild(xNode);

               // IP doesn't like our namespaces!
               xNode.Attributes.Remove(xNode.Attributes["xmlns:xsi"]);
               // The default serializer declares the xsi and xsd namespaces on the root element;
               // both are taken off so the stored XML carries no namespace declarations.
               xNode.Attributes.Remove(xNode.Attributes["xmlns:xsd"]);
            }

            // Each mode becomes its own ModeParameter element after the zone element, in list
            // order.
            foreach (ModeParameter mode in this.ZoneParameters)
            {
               XmlDocument modextml = ModeParameter.GetXMLDoc(mode);

               XmlNode xNode2 = doc.ImportNode(modextml.DocumentElement, true);
               // IP doesn't like our namespaces!
               xNode2.Attributes.Remove(xNode2.Attributes["xmlns:xsi"]);
               xNode2.Attributes.Remove(xNode2.Attributes["xmlns:xsd"]);
               root.AppendChild(xNode2);
            }

            return doc;
         }

         /// <summary>
         /// Determine if anisotropy planarization possible based on available mode parameters.
         /// </summary>
         /// <returns>Indication that the anisotropy planarization process can run</returns>
         public bool AnisotropyPossible()
         {
            // All four modes XX, XY, YX and YY must be present; names are matched exactly and
            // case-sensitively.
            if (ZoneParameters.FindIndex(t => t.ModeName == "XX") < 0) return false;
            if (ZoneParameters.FindIndex(t => t.ModeName == "XY") < 0) return false;
            if (ZoneParameters.FindIndex(t => t.ModeName == "YX") < 0) return false;
            if (ZoneParameters.FindIndex(t => t.ModeName == "YY") < 0) return false;
            return true;
         }

         /// <summary>
         /// Clone all parameters into a new object
         /// </summary>
         /// <returns>A cole of the original object</returns>
         public ZoneParameter Clone()
         {
            // ZoneName is not copied, so this clone has a null name.
            ZoneParameter parameter = new ZoneParameter(this.ZoneID);
            parameter.ZoneTag = this.ZoneTag;
            parameter.ZoneLocked = this.ZoneLocked;

            foreach (ModeParameter modeparm in this.ZoneParameters)
            {
               // Each mode is cloned, so edits to the copy do not reach this zone's modes.
               ModeParameter newModeParm = modeparm.Clone();
               parameter.ZoneParameters.Add(newModeParm);
            }
            return parameter;
         }

         /// <summary>
         /// Clone all parameters into a new object
         /// </summary>
         /// <returns>A copy of the original object with a new name and ID</returns>
         public ZoneParameter Clone(string zoneName, string zoneID)
         {
            string origZoneID = this.ZoneID;
            // This zone's ID is swapped briefly so the single-argument Clone picks up the new ID,
            // then put back; it is restored only if Clone does not throw.
            this._zoneID = zoneID;
            ZoneParameter param = this.Clone();
            param.ZoneName = zoneName;
            this._zoneID = origZoneID;
            return param;
         }

         /// <summary>
         /// Update our parameters with the updated parameters taking
         ///   into account locked status
         /// </summary>
         /// <param name="parameters">Update parameters for this zone</param>
         public void UpdateZoneParameters(ZoneParameter parameters)
         {
            // A locked zone ignores every update path; RemoveMode is the only change it still
            // accepts.
            if (ZoneLocked) return;

            foreach (ModeParameter parm in parameters.ZoneParameters)
            {
               UpdateZoneModeParameter(parm);
            }
         }

         /// <summary>
         /// Update our parameters with the updated parameters taking
         ///   into account locked status only for parameters that
         ///   have changed relative to their original values
         /// </summary>
         /// <param name="originalParameters">Originals mode parameters available for diff operation</param>
         /// <param name="editedParameters">Possibly changed mode parameters for diff operation</param>
         public void DiffUpdateZoneParameters(ZoneParameter originalParameters, ZoneParameter editedParameters)
         {
            if (ZoneLocked) return;

            ModeParameter oParm = null;
            ModeParameter cParm = null;
            // Only modes this zone already holds are touched; modes found only in the original or
            // edited sets are ignored, and both must contain the mode.
            foreach (var parm in ZoneParameters)
            {
               oParm = originalParameters.ModeParameterForThisZone(parm.ModeName);
               cParm = editedParameters.ModeParameterForThisZone(parm.ModeName);
               if (null != cParm && null != oParm)
                  parm.DiffUpdateModeParameter(oParm, cParm);
            }
         }

         /// <summary>
         /// Update our zone mode parameter if unlocked
         /// </summary>
         /// <param name="mode">updated mode parameters for this zone</param>
         public void UpdateZoneModeParameter(ModeParameter mode)
         {
            if (ZoneLocked) return;

            // Only the first mode with a matching name is replaced; a mode this zone does not hold
            // is not added.
            int index = ZoneParameters.FindIndex(t => t.ModeName == mode.ModeName);
            if (index > -1)
            {
               ZoneParameters.RemoveAt(index);
               // The clone goes into the same slot so list order and saved XML order stay the
               // same.
               ZoneParameters.Insert(index, mode.Clone());
            }
         }

         /// <summary>
         /// Provides access to the mode parameters for a given mode name.
         /// </summary>
         /// <param name="modeName">The mode to find the parameters for</param>
         /// <returns>The parameter object for the desired mode of this zone</returns>
         public ModeParameter ModeParameterForThisZone(String modeName)
         {
            return ZoneParameters.Find(t => t.ModeName == modeName);
         }

         /// <summary>
         /// Modify the state of the CalculateMode flag for the mode parameters
         ///   associated with this zone. This method takes into account
         ///   the lock state of the zone. This can be used to enable
         ///   or disable the mode in the active waveform session.
         /// </summary>
         /// <param name="modeName">The mode to modify the activation state of</param>
         /// <param name="activated">The new acctivation state for the selected mode</param>
         public void ChangeModeActivation(String modeName, bool activated)
         {
            if (ZoneLocked) return;

            int index = ZoneParameters.FindIndex(t => t.ModeName == modeName);
            if (index > -1)
            {
               ZoneParameters[index].CalculateMode = activated;
            }
         }

         /// <summary>
         /// remove all occurences of a mode parameters
         /// </summary>
         /// <param name="modeName">the mode name to remove</param>
         public void RemoveMode(String modeName)
         {
            // Null entries are skipped, and only the first match is removed despite the summary;
            // this runs even when the zone is locked.
            ModeParameter item = ZoneParameters.Where(t => t != null && t.ModeName == modeName).FirstOrDefault();
            if (item != null)
            {
               ZoneParameters.Remove(item);
            }
         }
      }
   }
}
