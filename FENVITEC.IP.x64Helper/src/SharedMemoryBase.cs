using System;
using System.Text;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.x64Helper
{
    /// <summary>
    /// Base class for all remote loaded modules.  Defines methods for messaging with the module
    /// and defines common properties.
    /// </summary>
	public abstract class SharedMemoryBase : I64SharedMemoryHelper
    {
        #region Definitions

        /// <summary>Data to indicate inability to process.</summary>
        public const Int32 NillResult = Int32.MinValue;
        /// <summary>Data to indicate inability to process.</summary>
        public const double NillDoubleResult = double.NaN;
        /// <summary>Number of bytes in native 'int' type.</summary>
        public const int Int32Size = 4;
        /// <summary>Number of bytes in native 'double' type.</summary>
        public const int DoubleSize = 8;

        #endregion // Definitions


        #region Private data members

        /// <summary>
        /// Derived classes set this in their constructor. It is not used to route SendData calls,
        /// which take a module ID explicitly.
        /// </summary>
        private x32Assemblies assemblyId;
        private IntPtr handleToIpHelper;

        #endregion // Private data members


        #region Protected data members

        /// <summary>
        /// Stores Int32 data recived from the 64-bit remote DLL.
        /// </summary>
        protected Int32 genericIntegerResult;
        /// <summary>
        /// Stores String data (ANSI Unicode) recived from the 64-bit remote DLL.
        /// </summary>
        protected string genericStringResult;
        /// <summary>
        /// Stores Boolean data recived from the 64-bit remote DLL.
        /// </summary>
        protected bool genericBooleanResult;
        /// <summary>
        /// Stores double precision data recived from the 64-bit remote DLL.
        /// </summary>
        protected double genericDoubleResult;

        #endregion // Protected members


        /// <summary>
        /// The SendMessage function sends the specified message to a window or windows.
        /// </summary>
        /// <param name="hWnd">Window handle to message.</param>
        /// <param name="Msg">Windows defined int value ordinal for message.</param>
        /// <param name="wParam">Message depenedent data.</param>
        /// <param name="lParam">Message depenedent data.</param>
        /// <returns>Message dependent return value.</returns>
        /// <seealso href="http://msdn.microsoft.com/en-us/library/ms644950%28v=vs.85%29" />
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);


        #region Constructors

        /// <summary>
        /// The constructor explicity assigns the window handle to the IP64 messaging window.
        /// </summary>
        /// <param name="ipHelperHandle">window handle to the IP64 messaging window.</param>
        public SharedMemoryBase(IntPtr ipHelperHandle)
        {
            // The handle is stored without any check. A zero or stale handle only shows up later
            // as a failed SendData.
            this.handleToIpHelper = ipHelperHandle;
        }

        #endregion // Constructors


        #region Abstract properties and functions

        /// <summary>
        /// Asynchronous message methods call this method to process data from the 64-bit remote application instance.
        /// </summary>
        /// <param name="copyData">Data received in a CopyDataStruct and placed in the callers pGeneric structure.</param>
        /// <returns><see langword="true"/>if the message invoked a method and returned data to the caller, or <see langword="false"/> if the method was not found.</returns>
        public abstract bool ProcessMessage(CopyDataStruct copyData);

        #endregion // Abstract


        /// <summary>
        /// This property is used by derived classes to limit access to the 64-bit remote
        /// process to the DLL containing the assembly.
        /// </summary>
		protected x32Assemblies AssemblyId
		{
			get
			{
				return this.assemblyId; 
			}
			set
			{
				this.assemblyId = value; 
			}
		}

        /// <summary>
        /// This property is used by derived classes to access the 64-bit remote process to request
        /// property or method invocation.
        /// </summary>
        protected IntPtr HandleToIpHelper
        {
            get { return handleToIpHelper; }
        }

        #region Protected members

        /// <summary>
        /// This function sends data to the 64-bit remote process to invoke methods or set values.
        /// </summary>
        /// <param name="handleToIpHelper">A handle to the IP64 messaging window.</param>
        /// <param name="msgId">Invocable method or property identifier.</param>
        /// <param name="payloadPtr">Pointer to the variable in this process, alligned with this DLLs size of 'int'.</param>
        /// <param name="payloadSize">Sum of bytes in this DLLs data types, 4 for 'int' and 8 for 'double'.</param>
        /// <param name="moduleId">IP64 DLL module being messed.</param>
        /// <returns><see langword="true"/> if method succeded and function succeded, otherwise <see langword="false"/>. </returns>
        /// <seealso cref="x32Assemblies"/>
        protected static bool SendData(IntPtr handleToIpHelper, Int32 msgId, IntPtr payloadPtr, Int32 payloadSize, Int32 moduleId)
        {
            // This is true only when SendMessage returns zero. The handler is therefore expected
            // to return 0 when it succeeds.
            bool ret = false;

            // The payload pointer is an address in this process. Windows copies the payloadSize
            // bytes it points to into the receiving process as part of WM_COPYDATA.
            CopyDataStruct sharedData = new CopyDataStruct((IntPtr)msgId, (UInt32)payloadSize, payloadPtr);
            // Allocate this process's global memory for the result.
            IntPtr globalPtr = Marshal.AllocHGlobal(Marshal.SizeOf(sharedData));

            // Copy the structure to global memory.
            Marshal.StructureToPtr(sharedData, globalPtr, true);

            // SendMessage is synchronous. By the time it returns, the receiver has finished with
            // the copied data, so the buffers can be freed right after the call.
            try
            {
                // Send adddress of structure to 64-bit remote node.
                if (SharedMemoryBase.SendMessage(handleToIpHelper, 74 /* WM_COPYDATA */, (IntPtr)moduleId, globalPtr) == IntPtr.Zero)
                {
                    ret = true;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(globalPtr);
            }

            return ret;
        }

        /// <summary>
        /// Returns C# 32-bit interpretation of 64-bit remote process data in the .Net Generic memory allocated for this
        /// message.  This internal method checks for a fault in the reference to the .Net Generic memory handle.
        /// </summary>
        /// <param name="ptr">A pointer to the .Net Generic memory allocated for this message.</param>
        /// <returns>C# Int32 32-bit aligned representation of the remote process message data.</returns>
        protected static Int32 ReadInt32FromPtr(IntPtr ptr)
        {
            try
            {
                // A wrong address can also fail with other exceptions, which are not caught. Only
                // an access violation is turned into NillResult.
                return Marshal.ReadInt32(ptr);
            }
            catch (AccessViolationException)
            {
                return NillResult;
            }
        }

        /// <summary>
        /// Returns C# 32-bit interpretation of 64-bit remote process data in the .Net Generic memory allocated for this
        /// message.  This internal method checks for a fault in the reference to the .Net Generic memory handle.
        /// </summary>
        /// <param name="ptr">A pointer to the .Net Generic memory allocated for this message.</param>
        /// <returns>C# Double precision 64-bit aligned representation of the remote process message data.</returns>
        protected static double ReadDoubleFromPtr(IntPtr ptr)
        {
            try
            {
                // A bad pointer does not raise ArgumentException here, so this catch does not
                // cover it.
                return (double)Marshal.PtrToStructure(ptr, typeof(double));
            }
            catch (ArgumentException)
            {
                return NillDoubleResult;
            }
        }

        /// <summary>
        /// Returns C# 32-bit interpretation of 64-bit remote process data in the .Net Generic memory allocated for this
        /// message.  This internal method checks for a fault in the reference to the .Net Generic memory handle.
        /// </summary>
        /// <param name="ptr">A pointer to the .Net Generic memory allocated for this message.</param>
        /// <returns>C# Boolean representation of the remote process message data.</returns>
        /// <exception cref="AccessViolationException">
        /// In the event <see cref="NillResult"/> or a value that is not 1 or 0 is encountered.
        /// </exception>
        protected static bool ReadBooleanFromPtr(IntPtr ptr)
        {
            Int32 status = ReadInt32FromPtr(ptr);

            // NillResult also stands for a read that failed, so it is treated like any other value
            // that is not a boolean and causes an exception.
            if (status == NillResult || (status != 0 && status != 1))
            {
                throw new AccessViolationException("FENVITEC.IP.x64Helper.SharedMemoryBase.ReadBooleanFromPtr could not interpret boolean data.");
            }

            if (status == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns Unicode .Net String interpretation of 64-bit remote process data in the .Net Generic memory allocated for this message.
        /// This internal method checks for a fault in the reference to the .Net Generic memory handle.
        /// </summary>
        /// <param name="copyData">A copydata structure containing a pointer to the .Net Generic memory allocated for this message.</param>
        /// <returns>.Net string interpretation of the remote process message data or the empty string on error.</returns>
        protected static string ReadStringAnsiFromCopydata(CopyDataStruct copyData)
        {
            try
            {
                // PayloadSize is taken as the number of ANSI bytes to read. A size above
                // Int32.MaxValue turns negative when cast.
                return Marshal.PtrToStringAnsi(copyData.PayloadPtr, (Int32)copyData.PayloadSize);
            }
            catch (ArgumentException)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns Unicode .Net String interpretation of 64-bit remote process data in the .Net Generic memory allocated for this message.
        /// This internal method checks for a fault in the reference to the .Net Generic memory handle.
        /// </summary>
        /// <param name="copyData">A copydata structure containing a pointer to the .Net Generic memory allocated for this message.</param>
        /// <returns>.Net string interpretation of the remote process message data or the empty string on error.</returns>
        protected static string ReadStringUnicodeFromCopydata(CopyDataStruct copyData)
        {
            try
            {
                // PtrToStringUni takes a count of characters, not bytes, so the payload size in
                // bytes is halved to give the number of UTF-16 characters.
                return Marshal.PtrToStringUni(copyData.PayloadPtr, (Int32)(copyData.PayloadSize / 2));
            }
            catch (ArgumentException)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns ASCII byte array representation of ,NET string message.  8-bit characters are
        /// truncated to destinationArraySize.  The return array is initialized so
        /// that null characters can fill out the destinationArraySize within an Int32 memory boundary.
        /// </summary>
        /// <param name="sourceString">A .Net String.</param>
        /// <param name="destinationArraySize">Bytes in the array returned.</param>
        /// <returns>A zero filled byte array of destinationArraySize bytes holding the ASCII characters.</returns>
        public static byte[] GetAsciiByteArray(string sourceString, int destinationArraySize)
        {
            // Characters outside ASCII are encoded as '?', so the byte count equals
            // sourceString.Length.
            ASCIIEncoding asciiString = new ASCIIEncoding();
            byte[] ascii = asciiString.GetBytes(sourceString);
            // New byte arrays start as all zeros, so the space after the copied text is already
            // null padding.
            byte[] retArray = new byte[destinationArraySize];

            // Zero fills the rest of the retArray.
            Buffer.BlockCopy(ascii, 0, retArray, 0, sourceString.Length > destinationArraySize ? destinationArraySize : ascii.Length);

            return retArray;
        }

        /// <summary>
        /// Accepts a an ASCII byte array and returns a .Net String.  Only to first null terminated part is
        /// processed from the byte array.
        /// </summary>
        /// <param name="sourceBuffer">An ASCII byte array.</param>
        /// <returns>A .Net string or the empty string if the sourceBuffer was null.</returns>
        public static string GetAsciiString(byte[] sourceBuffer)
        {
            if (sourceBuffer == null)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();

            // The string ends at the first zero byte. A buffer with no zero byte is read to its
            // end.
            for (int i = 0; i < sourceBuffer.Length; ++i)
            {
                if (sourceBuffer[i] == 0)
                {
                    break;
                }
                sb.Append(Encoding.ASCII.GetChars(sourceBuffer, i, 1));
            }

            return sb.ToString();
        }

        #endregion // End Protected members

    }
}
