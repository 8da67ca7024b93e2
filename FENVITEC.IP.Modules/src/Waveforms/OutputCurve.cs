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
      ///  a particular output curve set.
      /// </summary>
      [ClassInterface(ClassInterfaceType.None)]
      [ComVisible(true)]
      [ComDefaultInterface(typeof(FENVITEC.IP.Modules.Waveforms.IOutputCurve))]
      public class OutputCurve : IOutputCurve
      {
         private string _description = "";
         /// <summary>
         /// A user defined description to assist the user with identifying this output
         ///  curve.
         /// </summary>
         [XmlAttribute]
         public string Description
         {
            get { return _description; }
            set { _description = value; }
         }

         /// <summary>
         /// Kept out of the XML by XmlIgnore, so GetXMLDoc never writes it and it must be saved by
         /// other means.
         /// </summary>
         private string _outputCurveSet = "";
         /// <summary>
         /// The output curve set this curve belongs to.
         /// </summary>
         /// <remarks>
         /// This property should be exported separately from other property values.
         /// </remarks>
         [XmlIgnore]
         public string OutputCurveSet
         {
            get { return _outputCurveSet; }
            set { _outputCurveSet = value; }
         }

         private string _ipCurveName = "";
         /// <summary>
         /// The name of the curve in IP.
         /// </summary>
         [XmlAttribute]
         public string IPCurveName
         {
            get { return _ipCurveName; }
            set { _ipCurveName = value; }
         }

         private bool _primary;
         /// <summary>
         /// True indicates this curve is the primary curve of the curve set.
         /// </summary>
         [XmlAttribute]
         public bool Primary
         {
            get { return _primary; }
            set { _primary = value; }
         }

         /// <summary>
         /// Three points are used on each side by default, so seven samples in all around a chaotic
         /// sample.
         /// </summary>
         private int _nptsToSmooth = 3;
         /// <summary>
         /// The number of points to smooth on either side of a chaotic sample
         /// </summary>
         [XmlAttribute]
         public int NptsToSmooth
         {
            get { return _nptsToSmooth; }
            set { _nptsToSmooth = value; }
         }

         private double _dispersionCorrectionValue = 1.0; // 1 is a neutral correction value (multiplicative identity)
         /// <summary>
         /// The value of dispersion correction value
         /// </summary>
         [XmlAttribute]
         public double DispersionCorrectionValue
         {
            get { return _dispersionCorrectionValue; }
            set { _dispersionCorrectionValue = value; }
         }

         /// <summary>
         /// Like the mode curve version, the namespace declarations added by the serializer remain
         /// on the root element.
         /// </summary>
         public static XmlDocument GetXMLDoc(OutputCurve curve)
         {
            XmlSerializer serializer = new XmlSerializer(typeof(OutputCurve));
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
