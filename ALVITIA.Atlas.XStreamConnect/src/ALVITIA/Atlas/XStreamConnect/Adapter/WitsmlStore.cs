using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using ALVITIA.Atlas.XStreamConnect.Common.Exceptions;
using ALVITIA.Atlas.XStreamConnect.Common.Utils;

namespace ALVITIA.Atlas.XStreamConnect.Adapter
{
    /// <summary>
    /// Reads from a WITSML 1.4.1 store over SOAP (WMLS_GetFromStore), with basic authentication.
    /// </summary>
    internal static class WitsmlStore
    {
        internal static readonly XNamespace Ns = "http://www.witsml.org/schemas/1series";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Wsdl = "http://www.witsml.org/wsdl/120";

        /// <summary>
        /// Returns the objects that the store holds for the query, or null when it holds none.
        /// The size of the reply is added to bytes. A negative result code throws
        /// WITSMLServerException; address and HTTP errors throw as WebRequest throws them.
        /// </summary>
        public static XDocument GetFromStore(AdapterConfig config, string wmlType, string query, ref ulong bytes)
        {
            var envelope = new XElement(Soap + "Envelope",
                new XElement(Soap + "Body",
                    new XElement(Wsdl + "WMLS_GetFromStore",
                        new XElement("WMLtypeIn", wmlType),
                        new XElement("QueryIn", query),
                        new XElement("OptionsIn", "returnElements=requested"),
                        new XElement("CapabilitiesIn", string.Empty))));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(config.ServerUrl);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"http://www.witsml.org/action/120/Store.WMLS_GetFromStore\"";
            if (!string.IsNullOrEmpty(config.UserName))
            {
                string account = config.UserName + ":" + Encryptor.DecryptData(config.Password);
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(account));
            }

            byte[] body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            string reply;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                reply = reader.ReadToEnd();
            }
            bytes += (ulong)Encoding.UTF8.GetByteCount(reply);

            XDocument document = XDocument.Parse(reply);
            short result;
            if (short.TryParse(Part(document, "Result"), out result) && result < 0)
            {
                throw new WITSMLServerException(Part(document, "SuppMsgOut"), result);
            }
            string xml = Part(document, "XMLout");
            return string.IsNullOrEmpty(xml) ? null : XDocument.Parse(xml);
        }

        /// <summary>
        /// Text of the named child in the WITSML namespace, or null.
        /// </summary>
        public static string Text(XElement element, string name)
        {
            XElement child = element.Element(Ns + name);
            return child == null ? null : child.Value;
        }

        /// <summary>
        /// Escapes a value for a query template's attribute or element.
        /// </summary>
        public static string Escape(string value)
        {
            return System.Security.SecurityElement.Escape(value ?? string.Empty);
        }

        private static string Part(XDocument reply, string name)
        {
            XElement part = reply.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            return part == null ? null : part.Value;
        }
    }
}
