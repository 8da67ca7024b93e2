/*
 * Mirrors the Win32 COPYDATASTRUCT layout, carrying a message id, a byte count and a data pointer.
 */
using System;

namespace DALDELIO.Common.WindowsMessagingChannel
{
	public struct COPYDATASTRUCT
	{
		public IntPtr dwData;
		public int cbData;
		public IntPtr lpData;

		public COPYDATASTRUCT(int msgID, int msgSize, IntPtr msgPtr)
		{
			dwData = (IntPtr) msgID;
			cbData = msgSize;
			lpData = msgPtr;
		}
	}
}
