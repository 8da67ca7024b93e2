using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]

    public class DragDropEvent : IDragDropEvent, IDisposable {
        /// <summary>
        /// These are the clipboard format names recognised as this library's payloads. Matching
        /// uses string ==, which is exact and case-sensitive.
        /// </summary>
        static string ASCII_DATA_FLAVOR_NAME = "IxteVio DND ASCII";

        static string LATIN_1_DATA_FLAVOR_NAME = "IxteVio DND Latin-1";

        static string UNICODE_DATA_FLAVOR_NAME = "IxteVio DND Unicode";

        string _galriniaEventType;

        DataSelectionEvent _dataSelectionEvent;

        /** Constructor.
         */
        [DescriptionAttribute("Constructor.")]public DragDropEvent(string dragDropEventContent) {
            // Parsing happens eagerly and never throws. Malformed content leaves whatever state
            // was read before the error.
            this.parseData(dragDropEventContent);
        }

        /** Default destructor.
         */
        private void DragDropEvent_Dtor() {
        }

        /** Returns the IxteVio event contained in this drag drop event.
         *  @returns the IxteVio event.
         */
        [DescriptionAttribute("Returns the IxteVio event contained in this drag drop event.\n   @returns the IxteVio event.")]public virtual Event getIxteVioEvent() {
            // Only DATA_SELECTION payloads yield an event. Any other eventType, or none at all,
            // returns null.
            if ("DATA_SELECTION".Equals(_galriniaEventType)) {
                return _dataSelectionEvent;
            }
            else {
                return null;
            }
        }

        /** Returns the IxteVio event type contained in this drag drop event.
         *  @returns the IxteVio event.
         */
        [DescriptionAttribute("Returns the IxteVio event type contained in this drag drop event.\n   @returns the IxteVio event.")]public virtual string getIxteVioEventType() {
            // This is the raw attribute value. It is null when the payload had no eventType
            // attribute or failed before reaching it.
            return _galriniaEventType;
        }

        /** Returns the IxteVio data selection event contained in this drag drop event.
         *  @returns the IxteVio event.
         */
        [DescriptionAttribute("Returns the IxteVio data selection event contained in this drag drop event.\n   @returns the IxteVio event.")]public virtual DataSelectionEvent getDataSelectionEvent() {
            if ("DATA_SELECTION".Equals(_galriniaEventType)) {
                return _dataSelectionEvent;
            }
            else {
                return null;
            }
        }

        /** Check if this drag drop event is an IxteVio event.
         *  @returns true if this drag drop event is an IxteVio event.
         */
        [DescriptionAttribute("Check if this drag drop event is an IxteVio event.\n   @returns true if this drag drop event is an IxteVio event.")]public static Boolean isIxteVioEvent(string[] dragDropEventContentTypes) {
            // dragDropEventContentTypes must not be null, because getIxteVioFormatsSupported
            // reads its Length.
            string[] supportedFormats = null;
            supportedFormats = DragDropEvent.getIxteVioFormatsSupported(dragDropEventContentTypes);
            if (supportedFormats.Length > 0) {
                return true;
            }
            else {
                return false;
            }
        }

        /** Get the IxteVio DND formats among the given formats.
         *  @returns Array of IxteVio DND formats. Empty if none is found.
         */
        [DescriptionAttribute("Get the IxteVio DND formats among the given formats.\n   @returns Array of IxteVio DND formats. Empty if none is found.")]public static string[] getIxteVioFormatsSupported(string[] formats) {
            // Build empty list
            System.Collections.ArrayList retList = null;
            retList = new System.Collections.ArrayList(new System.Collections.ArrayList());
            // Check formats one by one, if supported, copy to list
            string format1 = null;
            format1 = "";
            int format1Index = 0;
            while (format1Index < formats.Length) {
                format1 = formats[format1Index];
                // Input order and duplicates are kept. For example, {"x", "IxteVio DND Unicode",
                // "IxteVio DND ASCII"} yields {"IxteVio DND Unicode", "IxteVio DND ASCII"}.
                if (format1 == ASCII_DATA_FLAVOR_NAME || format1 == LATIN_1_DATA_FLAVOR_NAME || format1 == UNICODE_DATA_FLAVOR_NAME) {
                    retList.Add(format1);
                }
                format1Index++;
            }
            // Transform list to array
            string[] returnArray = null;
            returnArray = new string[retList.Count];
            retList.CopyTo(returnArray);
            return returnArray;
        }

        private void parseData(string eventData) {
            // Parse XML string. Fill event
            System.Xml.XmlTextReader xmlReader = null;
            string elementName = null;
            int i = 0;
            System.Collections.ArrayList dataKeyArray = null;
            bool inDataKeys = false;
            bool inDataKey = false;
            string[] dataKeys = null;
            Exception ex = null;
            string exceptionMsg = null;
            ex = null;
            exceptionMsg = "";
            xmlReader = new System.Xml.XmlTextReader(new StringReader(eventData));
            // With no resolver, the reader does not fetch external DTDs or entities referenced by
            // the payload.
            xmlReader.XmlResolver = null;
            inDataKeys = false;
            inDataKey = false;
            try {
                // inDataKeys and inDataKey track nesting, so text is collected only from a DataKey
                // inside a DataKeys element.
                while (xmlReader.Read()) {
                    XmlNodeType xmlNodeType = xmlReader.NodeType;
                    if (xmlNodeType == XmlNodeType.Element) {
                        elementName = xmlReader.Name;
                        if (elementName.Equals("GalriniaDragDropEvent")) {
                            if (xmlReader.HasAttributes) {
                                i = 0;
                                while (i < xmlReader.AttributeCount) {
                                    xmlReader.MoveToAttribute(i);
                                    if (xmlReader.Name.Equals("eventType")) {
                                        _galriniaEventType = xmlReader.Value;
                                        // GalriniaDragDropEvent with eventType DATA_SELECTION must come
                                        // before DataKeys. The DataKeys end handler writes its
                                        // keys into this object.
                                        if (_galriniaEventType.Equals("DATA_SELECTION")) {
                                            _dataSelectionEvent = new DataSelectionEvent();
                                        }
                                    }
                                    i++;
                                }
                                // This moves the reader from the last attribute back to the
                                // element, so the next Read continues after the element.
                                xmlReader.MoveToElement();
                            }
                        }
                        else if (elementName.Equals("DataKeys")) {
                            inDataKeys = true;
                            // Each DataKeys block starts a fresh list. Its keys are handed to the
                            // event when that block closes.
                            dataKeyArray = new System.Collections.ArrayList();
                        }
                        else if (elementName.Equals("DataKey")) {
                            if (inDataKeys) {
                                inDataKey = true;
                            }
                        }
                    }
                    else if (xmlNodeType == XmlNodeType.CDATA) {
                        // Only CDATA content counts; plain text inside DataKey is ignored. For
                        // example, <DataKey><![CDATA[k1]]></DataKey> adds "k1".
                        if (inDataKey && xmlReader.NodeType == XmlNodeType.CDATA) {
                            dataKeyArray.Add(xmlReader.Value);
                        }
                    }
                    else if (xmlNodeType == XmlNodeType.EndElement) {
                        elementName = xmlReader.Name;
                        if (elementName.Equals("DataKeys")) {
                            inDataKeys = false;
                            // Keys are passed in document order. An empty DataKeys block yields an
                            // empty array.
                            dataKeys = new string[dataKeyArray.Count];
                            dataKeyArray.CopyTo(dataKeys);
                            _dataSelectionEvent.setDataKeys(dataKeys);
                        }
                        else if (elementName.Equals("DataKey")) {
                            inDataKey = false;
                        }
                    }
                }
                xmlReader.Close();
            }
            catch(System.Exception caught) {
                // Any exception during parsing is caught, and its message is kept only in a local
                // variable. The constructor therefore returns normally with a partly filled event.
                Exception exception =caught;
                { ex=exception;
                exceptionMsg = ex.Message;
                }
            }
        }

        protected virtual void Dispose(Boolean isDisposing){
// There is no native object to release; the event is built entirely from the parsed XML.
if (isDisposing){

}
}
public void Dispose(){
Dispose(true);
System.GC.SuppressFinalize(this);
}
}
}
