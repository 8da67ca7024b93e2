/*
 * Implements the same WM_COPYDATA exchange as FormCommunicator, but on an invisible message-only
 * window instead of a form. The constructor creates the handle under HWND_MESSAGE, and WndProc
 * forwards each WM_COPYDATA to the owning WMExternalBridge. The send methods marshal a
 * COPYDATASTRUCT into unmanaged memory and pass it to the partner window set by ConnectToServer or
 * SetTargetHwnd. A plain FindWindow search skips message-only windows, so a partner learns this
 * handle from the HELLO payload rather than by title, and SetText has nothing to change.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace DALDELIO.Common.ExternWmBridge
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    class NativeWindowCommunicator : NativeWindow, IWindowsMesageCommunicator
    {
        private WMExternalBridge myParentObject;
        /// <summary>
        /// Target of every send; it stays zero until ConnectToServer or SetTargetHwnd sets it.
        /// </summary>
        private IntPtr myPartnerHwnd;
        private ITextOutput myTextOutput;
        public const int WM_COPYDATA = 74;
        public const int HELLO = 100;

        
        #region Win32 API Members

        //Declaring APIs
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWindow, int message,
           IntPtr wParam, IntPtr lParam);

        [DllImport("Kernel32.dll", EntryPoint = "GetLastError")]
        public static extern int GetThreadError();

        /// <summary>
        /// The FindWindow function retrieves the window handle of the top-level window 
        /// whose class name and window name match the specified strings. This function
        /// does not search child windows. This function does not perform a case-sensitive
        /// search.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        #endregion

        #region Win32 API Structs

        //Declaring structs
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// StructureToPtr writes this field using the managed layout of this struct: int, then
            /// int, then IntPtr.
            /// </summary>
            public int dwData;

            public int cbData;

            public IntPtr lpData;
        }

        #endregion


        public NativeWindowCommunicator(WMExternalBridge parentObject, ITextOutput textOutput)
        {
            myParentObject = parentObject;
            myTextOutput = textOutput;

            //Create construction parameters
            CreateParams MyParams = new CreateParams();

            //Define params as a new message-only window parented to HWND_MESSAGE
            MyParams.Parent = new IntPtr((-3));
            // Fixed title; SetText leaves it unchanged.
            MyParams.Caption = "MessageWindow";

            //Pass them into the window which actually creates the handle
            CreateHandle(MyParams);

        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_COPYDATA:
                    {
                        // lParam is read during this call, while the sender waits in SendMessage.
                        myParentObject.ReadCopyDataMessage(ref m);
                    }
                    break;
                default:
                    break;
            }

            // Every message, WM_COPYDATA included, is passed on, so NativeWindow's default
            // handling still runs.
            base.WndProc(ref m);
        }

        #region IWindowsMesageCommunicator Members

        public long GetID()
        {
            // The handle returned here becomes the bridge id that is passed to
            // IBridgeManager.RemoveBridge.
            return (long)Handle;
        }

        public void ConnectToServer(string ServerName)
        {
            // FindWindow returns IntPtr.Zero when no top-level window has this title.
            myPartnerHwnd = FindWindow(null, ServerName);

            // Sends its own handle as the HELLO payload so the partner can address replies to this
            // window.
            SendNumericMessage(HELLO, (int)Handle);

        }

        public void SendNumericMessage(int messageCode, int messagePayload)
        {
            string hexText = "Sending to window 0x" + myPartnerHwnd.ToString("X");
            myTextOutput.Writeline(hexText);
            hexText = "Sending to window " + myPartnerHwnd;
            myTextOutput.Writeline(hexText);

            // The value travels in dwData with no data block attached, and the message code
            // travels in wParam.
            COPYDATASTRUCT myStruct;
            myStruct.cbData = 0;
            myStruct.dwData = messagePayload;
            myStruct.lpData = IntPtr.Zero;
            // The block is sized and filled from the managed struct layout, using Marshal.SizeOf
            // and StructureToPtr.
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(myStruct));
            Marshal.StructureToPtr(myStruct, lParam, true);
            IntPtr sendResult = IntPtr.Zero;
            try
            {
                // SendMessage is synchronous, so the unmanaged block is freed only after the
                // partner has processed it.
                sendResult = SendMessage(myPartnerHwnd, NativeWindowCommunicator.WM_COPYDATA, (IntPtr)messageCode, lParam);
            }
            finally
            {
                Marshal.FreeHGlobal(lParam);
            }
                   

            myTextOutput.Writeline("Result is " + sendResult.ToString());

            // A zero result is logged together with the last error code.
            if (sendResult == IntPtr.Zero)
            {
                myTextOutput.Writeline("Error code : " + GetThreadError());
            }
        }

        public void SendDataMessage(int messageCode, byte[] messagePayload)
        {
            COPYDATASTRUCT myStruct;
            int myMessageCode = messageCode;
            myStruct.dwData = myMessageCode;
            // Pinned so the array cannot move while the partner reads through lpData. A null
            // payload would fail here, so the bridge replaces null with one zero byte.
            GCHandle pinnedMessagePayload = GCHandle.Alloc(messagePayload, GCHandleType.Pinned);
            myStruct.lpData = pinnedMessagePayload.AddrOfPinnedObject();
            myStruct.cbData = messagePayload.Length;

            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(myStruct));
            Marshal.StructureToPtr(myStruct, lParam, false);
            try
            {
                IntPtr sendResult = SendMessage(myPartnerHwnd, NativeWindowCommunicator.WM_COPYDATA, (IntPtr)messageCode, lParam);
            }
            finally
            {
                // Both the block and the pin must outlive SendMessage, so they are released only
                // after it has returned.
                Marshal.FreeHGlobal(lParam);
                pinnedMessagePayload.Free();
            }
        }

        public void CleanUp()
        {
            // Detaches this object from the window handle so WndProc no longer runs for it, then
            // drops the bridge and output references.
            ReleaseHandle();
            myParentObject = null;
            myTextOutput = null;
       }

        public void SetTargetHwnd(IntPtr newHwnd)
        {
            myPartnerHwnd = newHwnd;
        }


        #endregion

        #region IWindowsMesageCommunicator Members


        /// <summary>
        /// Does nothing, because the title is fixed at construction.
        /// </summary>
        public void SetText(string newText)
        {
            //do nothing
        }

        #endregion
    }
}
