/*
 * Relays messages between a WM_COPYDATA window and a TCP channel run by CSocketCommsManager.
 * Window traffic enters through ReadCopyDataMessage, which the communicator's WndProc calls, and
 * goes out over TCP in PassOnMessage. TCP traffic enters through MessageReceivedHandler and
 * AcceptMessage and goes back to the partner window through the two BySharedMemory methods. In
 * client mode, a HELLO from the window opens the TCP channel from the object given to
 * SetClientObject; in server mode, StartHandlingClientRequests supplies the connection and a TCP
 * disconnect tears the bridge down. lockObj guards the window communicator, which CleanUp releases
 * before telling the IBridgeManager to drop this bridge.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Permissions;
using DALDELIO.Common.GenericMessageProcessor;
using DALDELIO.Common.SocketCommsManager;

using DALDELIO.Common.TransportLayerInterface;
using Message = System.Windows.Forms.Message;

namespace DALDELIO.Common.ExternWmBridge
{
    /// <summary>
    /// Owner that CleanUp notifies, passing the id from GetId, which is the window handle of this
    /// bridge's communicator.
    /// </summary>
    public interface IBridgeManager
    {
        void RemoveBridge(long BridgeId);
    }

        
    public class WMExternalBridge : ITimedCommunicator
    {

        public const int WM_COPYDATA = 74;
        public const int WM_CLOSE = 16;
        public const int GOODBYE = 999;

        private ITextOutput myTextOutput;
        private IntPtr TargetHwnd;
       
        /// <summary>
        /// TCP side; it is null until the channel is created, so PassOnMessage and the GOODBYE
        /// disconnect need it to be set first.
        /// </summary>
        private IChannel myCommunicator;
        /// <summary>
        /// Window side; CleanUp clears it, and after that the send methods do nothing.
        /// </summary>
        private IWindowsMesageCommunicator myWmCommunicator;
        private IBridgeManager myBridgeManager;
        private bool IamAClient;
        private IClientTransportObj myClientObject;
        /// <summary>
        /// Last handle read by GetId, kept so CleanUp can still report it after the communicator is
        /// gone.
        /// </summary>
        private long myId;
        private TimeSpan commsTime;
        /// <summary>
        /// Set when a window message is passed to TCP; AcceptMessage measures the elapsed time from
        /// this point.
        /// </summary>
        private DateTime commsStart;
        private Object lockObj;
        TransportLayerLogger myLogger;
 
        #region Win32 API Structs
        /// <summary>
        /// Declaring a struct equivalent to the Win32 COPYDATASTRUCT struct.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public int dwData;

            public int cbData;

            public IntPtr lpData;
        } 
        #endregion


        public WMExternalBridge(IBridgeManager myManager, bool isClient)
        {
            lockObj = new Object();
            // Lines are discarded unless one of the constructors that take an ITextOutput is used.
            myTextOutput = new NullTextOutput();

            FormCommunicator tempComm = new FormCommunicator();
            tempComm.Setup(this, myTextOutput);
            if (isClient)
            {
                // Client windows get a fixed title that a peer can look up; server windows keep
                // the handle-number title set by FormCommunicator.
                tempComm.SetText("LRZenmezaTCPClient");
            }
            lock (lockObj)
            {
                myWmCommunicator = tempComm;
            }
            
            myBridgeManager = myManager;
            IamAClient = isClient;
            myId = 0;
        }

        public WMExternalBridge(ITextOutput rTextOutput, IBridgeManager myManager, bool isClient)
        {
            lockObj = new Object();
            myTextOutput = rTextOutput;

            FormCommunicator tempComm = new FormCommunicator();
            tempComm.Setup(this, myTextOutput);
            if (isClient)
            {
                tempComm.SetText("LRZenmezaTCPClient");
            }
            lock (lockObj)
            {
                myWmCommunicator = tempComm;
            }
            myBridgeManager = myManager;
            IamAClient = isClient;
            myId = 0;
        }

        
        public WMExternalBridge(ITextOutput rTextOutput, IBridgeManager myManager, bool isClient, string wmInterfaceName)
        {
            lockObj = new Object();
            myTextOutput = rTextOutput;

            FormCommunicator tempComm = new FormCommunicator();
            tempComm.Setup(this, myTextOutput);
            if (isClient)
            {
                tempComm.SetText(wmInterfaceName);
            }
            lock (lockObj)
            {
                myWmCommunicator = tempComm;
            }
            myBridgeManager = myManager;
            IamAClient = isClient;
            myId = 0;
        }

        public void SetLogger(TransportLayerLogger logger)
        {
            myLogger = logger;
        }

        public void SetClientObject(IClientTransportObj clientObject)
        {
            myClientObject = clientObject;
        }
        
        public void ReadCopyDataMessage(ref Message copyDataMessage)
        {
            // The sender puts the message code in wParam.
            int  myMessageCode = (int)copyDataMessage.WParam;
            switch (myMessageCode)
            {
                case FormCommunicator.HELLO:
                case (System.Int32)(IncomingType.SEND_PROJECT_DETAILS)://WellBore
                case (System.Int32)(IncomingType.SEND_PICK_FOLDER_LIST):
                case (System.Int32)(IncomingType.SEND_LOG_LIST):
                case (System.Int32)(IncomingType.SEND_WELL_LIST):
                case (System.Int32)(IncomingType.SEND_SURFACE_LIST):
                case (System.Int32)(IncomingType.SEND_WELLPATH_DATA):
                    {
                        // Reads the first four bytes of the block, which belong to dwData, the
                        // field SendNumericMessage fills; on a little-endian machine these are its
                        // low half even when dwData is pointer-sized.
                        int numericPayload = Marshal.ReadInt32(copyDataMessage.LParam);

                        byte[] newPayload;

                        // In client mode the HELLO payload is the partner's window handle, and
                        // every later send goes to that window.
                        if ((myMessageCode == FormCommunicator.HELLO) && IamAClient)
                        {
                            myWmCommunicator.SetTargetHwnd((IntPtr)numericPayload);

                            // The first HELLO opens the channel and builds the comms manager, so
                            // SetClientObject must have been called before it. A later HELLO only
                            // reconnects the existing manager.
                            if (myCommunicator == null)
                            {

                                myClientObject.OpenChannel();

                                StartHandlingClientRequests(myClientObject);
                            }
                            else
                            {
                                myCommunicator.Connect();
                            }
                        }
                        else
                        {
                            // The number is re-encoded as four bytes in machine order, so code 300
                            // with value 7 becomes the bytes 7, 0, 0, 0 on a little-endian
                            // machine. A HELLO in server mode also lands here and is forwarded.
                            newPayload = BitConverter.GetBytes( numericPayload);

                            PassOnMessage(myMessageCode, newPayload);
                        }
                    }
                    break;

                // Every other code, GOODBYE included, carries a data block whose bytes are copied
                // out.
                default:
                    {
                        // The native struct has a pointer-sized dwData, so cbData and lpData
                        // follow at pointer-sized offsets.
                        long length = Marshal.ReadInt32(copyDataMessage.LParam, IntPtr.Size);

                        // On 64-bit this reads lpData at offset 16 and cbData at offset 8; on
                        // 32-bit it reads them at offsets 8 and 4.
                        IntPtr myDataPtr = Marshal.ReadIntPtr(copyDataMessage.LParam, IntPtr.Size * 2);
                        byte[] newPayload = new byte[length];
                        // The bytes are copied into a managed array because the sender's buffer is
                        // valid only while this message is being handled.
                        for (int i = 0; i < newPayload.Length; i++)
                            newPayload[i] = Marshal.ReadByte(myDataPtr, i);

                        PassOnMessage(myMessageCode, newPayload);
                    }

                    break;
            }

            // A GOODBYE from the window is first forwarded like any data message above, and then
            // the TCP channel is disconnected; this step needs myCommunicator to exist.
            if (myMessageCode == GOODBYE)
            {
                myCommunicator.Disconnect();
            }

        }

        public void PassOnMessage(int messageCode, byte[] messagePayload)
        {

            // Starting the timer here lets AcceptMessage report how long the exchange over TCP
            // took.
            commsStart = DateTime.Now;
            myTextOutput.Writeline("Got message from WM_COPYDATA with code: " + messageCode);

            // Requires the TCP channel to exist, which in client mode happens only after the first
            // HELLO.
            myCommunicator.Send(messageCode, 0, messagePayload);
        }
     
        public void SendNumericMessageBySharedMemory(System.Int32 messageCode, int MessagePayload)
        {
            // Held under the lock so CleanUp cannot clear the communicator in the middle of a
            // send; after CleanUp the message is dropped.
            lock (lockObj)
            {
                if (myWmCommunicator != null)
                {
                    myWmCommunicator.SendNumericMessage(messageCode, MessagePayload);
                }
            }
            
        }

        public void SendDataMessageBySharedMemory(System.Int32 messageCode, byte[] messagePayload)
        {
            lock (lockObj)
            {
                if (myWmCommunicator != null)
                {
                    // SendDataMessage pins the array and reads its Length, so a null payload is
                    // replaced by one zero byte.
                    if (messagePayload == null)
                    {
                        messagePayload = new byte[1];
                        messagePayload[0] = 0;
                    }
                    myWmCommunicator.SendDataMessage(messageCode, messagePayload);
                }
            }
        }

        public void GetTargetHandle(string targetName)
        {
            lock (lockObj)
            {
                // Has no null check, so it must be called before CleanUp; it sends HELLO with this
                // window's handle.
                myWmCommunicator.ConnectToServer(targetName);
            }
        }

        public void StartHandlingClientRequests(ITransportObj connectionObject)
        {
            // Server-side entry point: the caller supplies the connection object instead of it
            // being opened by a HELLO.
            myCommunicator = CreateCommsManager(connectionObject);
        }
        
        public long GetId()
        {
            lock (lockObj)
            {
                // Refreshes the cached id while the communicator exists; after CleanUp the last
                // cached handle is returned.
                if (myWmCommunicator != null)
                {
                    myId = myWmCommunicator.GetID();
                }
                return myId;
            }
        }

        private void CleanUp()
        {
            // Called first so that myId holds the window handle before the communicator is
            // released, because RemoveBridge below uses that value.
            long debug = GetId();
            if (myCommunicator != null)
            {
                myCommunicator.Dispose();
            }
            // Clears the communicator under the lock, so a concurrent send either finishes first
            // or sees null and skips.
            lock (lockObj)
            {
                if (myWmCommunicator != null)
                {
                    myWmCommunicator.CleanUp();            
                    myWmCommunicator = null;
                }
            }
            // Because the manager reference is set to null, a second CleanUp does not remove the
            // bridge twice.
            if (myBridgeManager != null)
            {
                myBridgeManager.RemoveBridge(myId);
                myBridgeManager = null;
            }
            
        }

        private CSocketCommsManager CreateCommsManager(ITransportObj connectionObject)
        {
            // The error callback does nothing, so exceptions passed to it are dropped.
            CSocketCommsManager newComms = new CSocketCommsManager(connectionObject, delegate(Exception ex) { return; });

            newComms.MessageReceived += MessageReceivedHandler;
            newComms.Connected += ConnectionEstablishedHandler;
            newComms.Disconnected += DisconnectionEventHandler;
            // SetLogger takes effect only for managers created after it is called.
            if (myLogger != null)
            {
                newComms.SetLogger(myLogger);
            }

            return newComms;
        }

        public void MessageReceivedHandler(object sender, BaseMessageEventArgs messageArguments)
        {
            AcceptMessage(messageArguments);
        }

        public void ConnectionEstablishedHandler(object sender, EventArgs e)
        {
            myTextOutput.Writeline("Connection Established");
        }

        public void DisconnectionEventHandler(object sender, EventArgs e)
        {
            myTextOutput.Writeline("Disconnection Detected");

            // Only a server bridge tears itself down; a client keeps its communicators so a later
            // HELLO can reconnect through Connect.
            if (!IamAClient)
            {
                CleanUp();
            }
        }


        private void AcceptMessage(BaseMessageEventArgs message)
        {
            int myCode = message.MessageType;

            long myId = message.GetId();
            byte[] payload = message.GetByteArray();

            myTextOutput.Writeline("Message from TCP with code: " + myCode);
            // Mirrors ReadCopyDataMessage: the listed codes carry one number, and every other code
            // carries a byte block.
            switch (myCode)
            {
                case (System.Int32)(IncomingType.SEND_PROJECT_DETAILS):
                case (System.Int32)(IncomingType.SEND_LOG_LIST):
                case (System.Int32)(IncomingType.SEND_WELL_LIST):
                // Code 650 is matched here through OutgoingType and sent as a single number.
                case (System.Int32)(OutgoingType.SEND_SURFACE_ARRAY):

                case (System.Int32)(IncomingType.SEND_WELLPATH_DATA):
                    {
                        // The first four bytes become the dwData value; shorter or null payloads
                        // send 0.
                        int numericPayload = ReadNumericPayload(payload);
                        SendNumericMessageBySharedMemory(myCode, numericPayload);
                    }
                    break;

                case (System.Int32)(IncomingType.GOODBYE):
                    {
                        int numericPayload = ReadNumericPayload(payload);

                        SendNumericMessageBySharedMemory(myCode, numericPayload);

                        // The window receives the goodbye first and only then is the bridge torn
                        // down, so later messages for the window are dropped.
                        CleanUp();
                    }
                    break;

                case (System.Int32)IncomingType.HELLO:
                    {

                        int numericPayload = ReadNumericPayload(payload);

                        //Client is the active component in this instance.
                        if (IamAClient)
                        {
                            // In client mode the payload is stored as TargetHwnd before the HELLO
                            // is passed on to the window.
                            TargetHwnd = (IntPtr)numericPayload;
                        }
                        
                        SendNumericMessageBySharedMemory(myCode, numericPayload);

                    }
                    break;
                default :
                    {
                        // Any other code forwards the raw payload, and a null payload is replaced
                        // by a single zero byte further down.
                        SendDataMessageBySharedMemory(myCode, payload);
                    }
                    break;
            }

            DateTime commsEnd = DateTime.Now;
            // Time since the last window message was passed to TCP; GetCommsTime returns this
            // value.
            commsTime = commsEnd - commsStart;


             myTextOutput.Writeline("Message transferred in :" + commsTime);
        
        }

        private static int ReadNumericPayload(byte[] payload)
        {
            // A null payload or one shorter than four bytes yields 0; otherwise the first four
            // bytes are read, so the bytes 42, 0, 0, 0 give 42 on a little-endian machine.
            if (payload == null || payload.Length < sizeof(int))
            {
                return 0;
            }
            return BitConverter.ToInt32(payload, 0);
        }

        
    #region  ITimedCommunicator Members

        public TimeSpan GetCommsTime()
        {
            // Returns the time measured for the most recent TCP message that AcceptMessage
            // handled.
            return commsTime;
        }

    #endregion
    }

    #region  NullTextOutput
    /// <summary>
    /// Default sink that discards every line; the constructor without an ITextOutput uses it.
    /// </summary>
    class NullTextOutput : ITextOutput
    {

    #region ITextOutput Members

    public void Writeline(string strLine)
    {
        //Do nothing
    }

    #endregion
    }

    #endregion
}
