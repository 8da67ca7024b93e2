using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

namespace DALDELIO.Common.GenericMessageProcessor
{
    /// <summary>
    /// A MessageProcessorVersion classifies all the Operations that a message processor recognises.
    /// It includes the message types for each operation, and the number and type of input/output parameters. For version checking.
    /// </summary>
    public class MessageProcessorVersion
    {
        public MessageProcessorVersion(string versionDescription)
        {
            this.VersionDescription = versionDescription;
            this.ValidOperations = new Dictionary<int, Operation>();
        }

        /// <summary>
        /// Keyed by message type, so each type appears at most once.
        /// </summary>
        public Dictionary<int,Operation> ValidOperations { get; private set; }

        /// <summary>
        /// Version description so that we can (optionally) display a more helpful message.
        /// </summary>
        public string VersionDescription
        {
            get;
            private set;
        }

        /// <summary>
        /// Add an operation to the version
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="inputParameters">Expected types of input parameters (in order)</param>
        /// <param name="outputParameters">Expected types of output parameters (that are returned). In order.</param>
        public void AddOperation(int messageType, List<Type> inputParameters, List<Type> outputParameters)
        {
            // Dictionary.Add throws ArgumentException if messageType is already registered.
            ValidOperations.Add(messageType, new Operation()
            {
                MessageType = messageType,
                InputParameters = inputParameters,
                OutputParameters = outputParameters
            });
        }

        /// <summary>
        /// Registers an operation with exactly one input and one output parameter.
        /// </summary>
        public void AddOperation<TParam, TReturn>(int messageType)
        {
            AddOperation(messageType,
                new List<Type>() { typeof(TParam) },
                new List<Type>() { typeof(TReturn) }
                );
        }

        /// <summary>
        /// Registers an operation with no input and one output parameter.
        /// </summary>
        public void AddOperation<TReturn>(int messageType)
        {
            AddOperation(messageType,
                new List<Type>(),
                new List<Type>() { typeof(TReturn) }
                );
        }

        /// <summary>
        /// Encode the version in an XML string, so that it can be passed across a channel or saved in a file.
        /// </summary>
        /// <returns></returns>
        public string EncodeInString()
        {
            var ops = from pair in this.ValidOperations
                      select pair.Value;

            // Each operation becomes its own "Operations" element. Parameter order is kept as
            // child element order.
            XElement version = new XElement("Version",
                new XAttribute("Description", this.VersionDescription),
                from operation in ops
                select new XElement("Operations",
                    new XAttribute("MessageType", operation.MessageType),
                    GetElementsFromTypeList(operation.InputParameters, "InputParameter"),
                    GetElementsFromTypeList(operation.OutputParameters, "OutputParameter")
                    )
                );

            return version.ToString();
        }

        /// <summary>
        /// Decode the version from a string produced by EncodeInString.
        /// </summary>
        /// <param name="data"></param>
        public void DecodeFromString(string data)
        {
            // Replaces the description and all operations. A missing Description or MessageType
            // attribute throws NullReferenceException, and a repeated MessageType makes
            // ToDictionary throw.
            var version = XElement.Parse(data);
            this.VersionDescription = version.Attribute("Description").Value;
            this.ValidOperations = version.Elements("Operations").Select(
                opElement => new Operation()
                {
                    MessageType = Int32.Parse(opElement.Attribute("MessageType").Value),
                    InputParameters = GetTypeListFromElements(opElement.Elements("InputParameter")),
                    OutputParameters = GetTypeListFromElements(opElement.Elements("OutputParameter"))
                }).ToDictionary(op => op.MessageType);
        }

        IEnumerable<XElement> GetElementsFromTypeList(List<Type> typeList, string elementName)
        {
            // Assembly-qualified names let the reading side resolve types from other assemblies.
            return typeList.Select(
                type => new XElement(elementName, type.AssemblyQualifiedName)
                );
        }

        List<Type> GetTypeListFromElements(IEnumerable<XElement> elements)
        {
            return elements.Select(
                el => el.Value
                ).Select(
                    typeName => Type.GetType(typeName, false)
                ).ToList();
        }
    }
}
