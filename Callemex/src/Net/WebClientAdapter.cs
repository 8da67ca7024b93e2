/*
 * Exposes WebClient reads through IWebClientAdapter. Synchronous reads create a new WebClient for
 * each call. Asynchronous reads go through one WebClient held for the adapter's lifetime, and its
 * completion event is turned into this adapter's own OpenReadCompleted event. On success, both
 * paths return the value of Copy() on the response stream and dispose the original stream. After
 * Dispose, the shared client is gone, so the async members must not be used.
 */
using System;
using System.IO;
using System.Net;


namespace Callemex.Net
{
    public sealed class WebClientAdapter : IWebClientAdapter, IDisposable
    {
        private WebClient _asyncClient;
        private bool _disposed;
        public WebClientAdapter()
        {
            _asyncClient = new WebClient();
            _asyncClient.OpenReadCompleted += OnOpenReadCompleted;
        }
        private void OnOpenReadCompleted(object sender, System.Net.OpenReadCompletedEventArgs e)
        {
            var args = new Net.OpenReadCompletedEventArgs
            {
                UserState = e.UserState,
            };

            // Only one outcome is recorded, and cancellation wins over an error.
            if (e.Cancelled)
            {
                args.Canceled = true;
            }
            else if (e.Error != null)
            {
                args.Error = e.Error;
            }
            else
            {
                // Result is read only on success, since WebClient's Result throws when the
                // operation failed or was cancelled.
                using (Stream result = e.Result)
                {
                    args.Result = result.Copy();
                }
            }

            InvokeOpenReadCompleted(args);
        }
        private void InvokeOpenReadCompleted(OpenReadCompletedEventArgs e)
        {
            // Skipped when there are no subscribers, so raising the event never dereferences null.
            if (OpenReadCompleted != null)
            {
                OpenReadCompleted(this, e);
            }
        }
        public bool IsBusy => _asyncClient.IsBusy;
        public event EventHandler<OpenReadCompletedEventArgs> OpenReadCompleted;
        public Stream OpenRead(Uri address)
        {
            return OpenRead(address, null);
        }
        public Stream OpenRead(Uri address, ICredentials credentials)
        {
            using (var client = new WebClient())
            {
                client.Credentials = credentials;
                using (Stream inputStream = client.OpenRead(address))
                {
                    return inputStream.Copy();
                }
            }
        }
        public void OpenReadAsync(Uri address, object userToken)
        {
            OpenReadAsync(address, userToken, null);
        }
        public void OpenReadAsync(Uri address, object userToken, ICredentials credentials)
        {
            // Set before every call on the shared client, so passing null clears credentials left
            // from an earlier request.
            _asyncClient.Credentials = credentials;
            _asyncClient.OpenReadAsync(address, userToken);
        }
        public void CancelAsync()
        {
            _asyncClient.CancelAsync();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    Cleanup();
                }

                _disposed = true;
            }
        }
        private void Cleanup()
        {
            if (_asyncClient != null)
            {
                _asyncClient.Dispose();
                _asyncClient = null;
            }
        }
    }
}
