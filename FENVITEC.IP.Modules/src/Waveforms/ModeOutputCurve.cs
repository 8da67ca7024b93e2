using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;

namespace FENVITEC.IP.Modules.Waveforms
{
   namespace Tools
   {
      /// <summary>
      /// Additional properties attached to standard IP curve objects so they may be associated with a
      ///  specific waveform.
      /// </summary>
      [ClassInterface(ClassInterfaceType.None)]
      [ComVisible(true)]
      [ComDefaultInterface(typeof(FENVITEC.IP.Modules.Waveforms.IModeOutputCurve))]
      public class ModeOutputCurve : IModeOutputCurve
      {
         public ModeOutputCurve() { }

         /// <summary>
         /// Null arguments are stored as given, replacing the empty-string defaults.
         /// </summary>
         public ModeOutputCurve(String root, String ipCurveName, bool selected)
         {
            _root = root;
            _ipCurveName = ipCurveName;
            _selected = selected;
         }

         /// <summary>
         /// The waveform root this curve is associated with
         /// </summary>
         [XmlAttribute]
         public string Root
         {
            get { return _root; }
            set { _root = value; }
         }
         /// <summary>
         /// Defaults to empty rather than null, so a curve built with the parameterless constructor
         /// serializes with empty attributes.
         /// </summary>
         private string _root = "";

         /// <summary>
         /// The name of the curve in the IP database
         /// </summary>
         [XmlAttribute]
         public string IPCurveName
         {
            get { return _ipCurveName; }
            set { _ipCurveName = value; }
         }
         private string _ipCurveName = "";

         /// <summary>
         /// An additional attribute that may be used by the user to assist in recognition of the
         ///  curve.
         /// </summary>
         [XmlAttribute]
         public bool Selected
         {
            get { return _selected; }
            set { _selected = value; }
         }
         private bool _selected;

         /// <summary>
         /// The returned document keeps the xsi and xsd namespace declarations the serializer adds;
         /// callers that need them gone must strip them.
         /// </summary>
         public static XmlDocument GetXMLDoc(ModeOutputCurve curve)
         {
            XmlSerializer serializer = new XmlSerializer(typeof(ModeOutputCurve));
            XmlDocument doc = new XmlDocument();

            using (Stream stream = new MemoryStream())
            {
               serializer.Serialize(stream, curve);

               string doctext = "";
               using (var sr = new StreamReader(stream))
               {
                  // Rewind after serializing, otherwise ReadToEnd returns nothing.
                  stream.Position = 0;
                  doctext = sr.ReadToEnd();
               }
               doc.LoadXml(doctext);
            }
            return doc;
         }
      }
   }
}
