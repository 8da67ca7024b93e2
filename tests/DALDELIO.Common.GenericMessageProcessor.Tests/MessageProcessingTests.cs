/*
 * Exercises the message-processing pieces over in-memory channels: a MessageProcessor that answers
 * a declared operation, the XML round trip of a MessageProcessorVersion, packing of parallel
 * arrays into bytes and back, and an encrypted channel wrapper that refuses a wrong passcode.
 * PairChannel links two ends so that a send on one raises MessageReceived on the other before Send
 * returns. That lets the tests assert straight after each send.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DALDELIO.Common.GenericMessageProcessor;
using DALDELIO.Common.GenericMessageProcessor.Testing;
using Xunit;

namespace DALDELIO.Common.GenericMessageProcessor.Tests
{
    public class MessageProcessingTests
    {
        const int Echo = 7;

        class UpperCaseProcessor : MessageProcessor
        {
            /// <summary>
            /// The base gets a version that declares Echo as taking and returning one string.
            /// </summary>
            public UpperCaseProcessor() : base(MakeVersion()) { }

            static MessageProcessorVersion MakeVersion()
            {
                var version = new MessageProcessorVersion("test 1");
                version.AddOperation<string, string>(Echo);
                return version;
            }

            protected override void RespondToMessage(IChannel sender, BaseMessageEventArgs e)
            {
                string text = Encoding.UTF8.GetString(e.GetByteArray());
                // Answers on the channel the message came from, with the same message type and id,
                // so the sender can match the reply to its request.
                sender.Send(e.MessageType, e.GetId(), Encoding.UTF8.GetBytes(text.ToUpperInvariant()));
            }
        }

        class Samples : EncodeableIn1DArrays
        {
            public double[] Depth;
            public int[] Flag;
            public Samples(int n) : base(n) { }
            public override int ExportMessageType => 3;
            /// <summary>
            /// The arrays are encoded in this order: Depth, then Flag.
            /// </summary>
            public override List<Array> GetEncoding() => new List<Array> { Depth, Flag };
            protected override void InitializeArrays(int nPoints) { Depth = new double[nPoints]; Flag = new int[nPoints]; }
        }

        [Fact]
        public void ProcessorAnswersAnOperationSentOverAChannel()
        {
            var pair = PairChannel.GetLinkedPair();
            var processor = new UpperCaseProcessor();
            bool listening = false;
            processor.ChannelsListening += (s, e) => listening = true;
            processor.SubscribeToChannel(pair[1]);

            string answer = null;
            int answerId = 0;
            pair[0].MessageReceived += (s, e) => { answer = Encoding.UTF8.GetString(e.GetByteArray()); answerId = e.GetId(); };
            pair[0].Connect();
            // Sends operation 7 with object id 42; the reply must carry 42 back.
            pair[0].Send(Echo, 42, Encoding.UTF8.GetBytes("well a"));

            Assert.True(listening);
            Assert.Equal("WELL A", answer);
            Assert.Equal(42, answerId);
            new MessageProcessorTester(processor).Test();
        }

        [Fact]
        public void VersionSurvivesItsXmlEncoding()
        {
            var version = new MessageProcessorVersion("v2");
            version.AddOperation<string, int>(1);
            version.AddOperation<byte[]>(2);

            var read = new MessageProcessorVersion("");
            read.DecodeFromString(version.EncodeInString());

            Assert.Equal("v2", read.VersionDescription);
            Assert.Equal(typeof(string), read.ValidOperations[1].InputParameters[0]);
            Assert.Equal(typeof(int), read.ValidOperations[1].OutputParameters[0]);
            // AddOperation with one type argument gives an operation with no input parameters.
            Assert.Empty(read.ValidOperations[2].InputParameters);
        }

        [Fact]
        public void ArraysArePackedAndUnpacked()
        {
            var sent = new Samples(3);
            sent.Depth = new[] { 1000.5, 1001.0, 1001.5 };
            sent.Flag = new[] { 1, 0, -1 };

            var received = new Samples(0);
            // A receiver built for zero points takes its count of 3 from the bytes.
            received.DecodeFromByteArray(sent.EncodeInByteArray());

            Assert.Equal(3, received.NPoints);
            Assert.Equal(sent.Depth, received.Depth);
            Assert.Equal(sent.Flag, received.Flag);
        }

        [Fact]
        public void EncryptedChannelIsReadOnlyWithTheSamePasscode()
        {
            var pair = EncryptedChannel.GetEncryptedLinkedPair("secret");
            byte[] got = null;
            pair[1].MessageReceived += (s, e) => got = e.GetByteArray();
            pair[0].Send(1, 1, Encoding.UTF8.GetBytes("payload"));
            Assert.Equal("payload", Encoding.UTF8.GetString(got));

            var raw = PairChannel.GetLinkedPair();
            // Two wrappers over one linked pair use different passcodes, so the receiver cannot
            // read what the sender wrote.
            var sender = new EncryptedChannel(raw[0], () => "secret");
            var receiver = new EncryptedChannel(raw[1], () => "other");
            Exception error = null;
            receiver.MessageReceived += (s, e) => { };
            raw[1].MessageReceived += (s, e) => { };
            try { sender.Send(1, 1, Encoding.UTF8.GetBytes("payload")); }
            catch (Exception ex) { error = ex; }
            // The receiver's IncorrectPasscodeException comes back out of the sender's Send call,
            // since delivery runs within it.
            Assert.IsType<IncorrectPasscodeException>(error);
        }
    }
}
