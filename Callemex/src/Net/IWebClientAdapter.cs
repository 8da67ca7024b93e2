using System;
using System.IO;
using System.Net;

namespace Callemex.Net
{
	/// <summary>
	/// Reads a resource from an address, at once or in the background.
	/// </summary>
	public interface IWebClientAdapter
	{
		bool IsBusy { get; }

		event EventHandler<OpenReadCompletedEventArgs> OpenReadCompleted;

		Stream OpenRead(Uri address);

		Stream OpenRead(Uri address, ICredentials credentials);

		void OpenReadAsync(Uri address, object userToken);

		void OpenReadAsync(Uri address, object userToken, ICredentials credentials);

		void CancelAsync();
	}
}
