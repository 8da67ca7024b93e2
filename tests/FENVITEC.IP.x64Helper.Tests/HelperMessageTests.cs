/*
 * Checks that a reply from the 64-bit helper is passed through the static x64HelperContainer to
 * each registered helper, and that the ASCII buffer helpers cut and pad. The first test registers
 * a counting relay and a network, then sends a version reply and a train reply. It checks the
 * container's result for each reply and counts the offers made to the relay. Both helpers are
 * removed in a finally block, so the shared container is empty again before the last check.
 */
using System;
using System.Runtime.InteropServices;
using FENVITEC.IP.x64Helper;
using FENVITEC.IP.x64Helper.NeuralNetwork;
using Xunit;

namespace FENVITEC.IP.x64Helper.Tests
{
    public class HelperMessageTests
    {
        // The neural network's message ids (NeuralNetworkMembers): get_versionNumber and train.
        private const int GetVersionNumber = 817;
        private const int Train = 775;

        /// <summary>
        /// Counts each message it is offered and never claims one, so the count shows whether the
        /// relay was reached on both replies.
        /// </summary>
        private sealed class Relay : I64SharedMemoryHelper
        {
            public int Offered;

            public bool ProcessMessage(CopyDataStruct copyData)
            {
                Offered++;
                return false;
            }
        }

        /// <summary>A reply of the 64-bit helper reaches every registered relay.</summary>
        [Fact]
        public void HelperReplyIsOfferedToEveryRelay()
        {
            var relay = new Relay();
            var network = new FenvitecLearningNetwork(IntPtr.Zero);
            var payload = Marshal.AllocHGlobal(4);
            try
            {
                // Four bytes, matching the size given to the version reply below.
                Marshal.WriteInt32(payload, 7);
                x64HelperContainer.AddHelper(relay);
                x64HelperContainer.AddHelper(network);

                var versionReply = new CopyDataStruct(new IntPtr(GetVersionNumber), 4, payload);
                // The version reply is handled, so the container returns true; the train reply
                // carries no payload and no helper reports handling it.
                Assert.True(x64HelperContainer.ProcessMessage(versionReply));
                var trainReply = new CopyDataStruct(new IntPtr(Train), 0, IntPtr.Zero);
                Assert.False(x64HelperContainer.ProcessMessage(trainReply));
                Assert.Equal(2, relay.Offered);
            }
            finally
            {
                // The container is static and outlives this test, so both helpers must be removed
                // even when an assertion fails.
                x64HelperContainer.RemoveHelper(relay);
                x64HelperContainer.RemoveHelper(network);
                Marshal.FreeHGlobal(payload);
            }
            // With no helper left, even an empty message is not handled.
            Assert.False(x64HelperContainer.ProcessMessage(new CopyDataStruct()));
        }

        [Fact]
        public void AsciiBuffersAreCutAndNullPadded()
        {
            // "AB" padded to 4 gives 65,66,0,0; "ABCD" cut to 2 gives 65,66; reading stops at the
            // first zero byte, and null reads as an empty string.
            Assert.Equal(new byte[] { 65, 66, 0, 0 }, SharedMemoryBase.GetAsciiByteArray("AB", 4));
            Assert.Equal(new byte[] { 65, 66 }, SharedMemoryBase.GetAsciiByteArray("ABCD", 2));
            Assert.Equal("AB", SharedMemoryBase.GetAsciiString(new byte[] { 65, 66, 0, 67 }));
            Assert.Equal("", SharedMemoryBase.GetAsciiString(null));
        }
    }
}
