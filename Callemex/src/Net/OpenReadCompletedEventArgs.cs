/*
 * Carries a read's outcome: a canceled flag, any error, caller state and the resulting stream.
 */
using System;
using System.IO;

namespace Callemex.Net
{
	public class OpenReadCompletedEventArgs : EventArgs
	{
		public bool Canceled { get; set; }

		public Exception Error { get; set; }

		public object UserState { get; set; }

		public Stream Result { get; set; }

	}
}
