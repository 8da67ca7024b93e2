using System;
using System.Collections.Generic;

namespace DALDELIO.Common.GenericMessageProcessor.Testing
{
    /// <summary>
    /// Check signature of Operations of a message processor to test that input/outputs match byte encoding alignment
    /// Operations can only have one bytes input and output, and one input and output  int.
    /// Checks when Test is called.
    /// </summary>
    public class MessageProcessorTester
    {
        MessageProcessor processor;

        public MessageProcessorTester(MessageProcessor processor)
        {
            this.processor = processor;
        }

        public void Test()
        {
            foreach (var operation in processor.Version.ValidOperations.Values)
            {
                this.VerifyParameters(operation.InputParameters, operation, "input");
                this.VerifyParameters(operation.OutputParameters, operation, "output");
            }
        }

        /// <summary>
        /// Only int and data-like types are counted; any other parameter type passes unchecked.
        /// </summary>
        void VerifyParameters(IEnumerable<Type> types, Operation op, string inputOrOutput)
        {
            int nInts = 0;
            int nData = 0;
            foreach (var type in types)
            {
                if (type == typeof(int)) { nInts++; };

                // string, byte[] and any BaseEncodeable subclass all share the single data slot,
                // so two of them together fail.
                if (type == typeof(string) || type == typeof(byte[]) || type.IsSubclassOf(typeof(BaseEncodeable)))
                { nData++; }
            }
            VerifyTotals(nInts, op, nData, inputOrOutput);
        }

        void VerifyTotals(int intCount, Operation op, int dataCount, string inputOrOutput)
        // one integer input, one data input, no higher than one
        {
            AssertAtMostOne(intCount, op, typeof(int), inputOrOutput);
            AssertAtMostOne(dataCount, op, typeof(byte[]), inputOrOutput);
        }

        static void Assert(bool valuesMatch, Operation op, string type)
        {
            if (!valuesMatch)
            {
                Console.WriteLine("Operation {0} transfers the wrong number of values of type '{1}'", op.MessageType, type);
            }
        }

        static void AssertAtMostOne(int count, Operation op, Type inputType, string inputOrOutput)
        {
            {
                // Throws on the first offending operation, so later operations are not checked.
                if (count > 1)
                {
                    throw new ApplicationException(String.Format("Operation {0} lists {1} type '{2}' more than once.",
                        op.MessageType, inputOrOutput, inputType));
                }
            }
        }
    }
}
