using System.Diagnostics;
using System.Net;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.GetIPUpdate
{
    /// <summary>
    /// Contains a set of internet proxy settings
    /// </summary>
    class FENVITECConfigProxySettings
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public string ServerAddress { get; set; }
        public bool UseProxy { get; set; }

        public FENVITECConfigProxySettings()
        {
            // An IOException while reading settings leaves UseProxy false and the other fields
            // null, so requests fall back to proxy discovery.
            try
            {
                ReadConfig();
            }
            catch (System.IO.IOException)
            {
            }
        }

        private void ReadConfig()
        {
            IConfigSettingsService configSettingsService = ServiceContainer.Instance.GetService<IConfigSettingsService>();
            // A missing or unparsable "UseProxy" value counts as false.
            if (!bool.TryParse(configSettingsService.ReadSetting("UseProxy", false), out bool useProxy))
            {
                useProxy = false;
            }
            UseProxy = useProxy;
            // Credentials and address are read only when the proxy is enabled; otherwise they stay
            // null.
            if (UseProxy)
            {
                Username = configSettingsService.ReadSetting("ProxyUsername", false);
                // The password is the only setting read with the second argument true.
                Password = configSettingsService.ReadSetting("ProxyPassword", true);
                Domain = configSettingsService.ReadSetting("ProxyDomain", false);
                ServerAddress = configSettingsService.ReadSetting("ProxyServerAddress", false);
            }
        }

        /// <summary>
        /// Returns a WebRequest object containing these proxy settings
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public WebRequest CreateWebRequest(string url)
        {
            // Default timeout is 100000 ms (100 seconds).
            return CreateWebRequest(url, 100000);
        }
                
        public WebRequest CreateWebRequest(string url, int timeout)
        {
            WebRequest request = WebRequest.Create(url);
            request.Timeout = timeout;

            // A configured proxy is used as-is with no connectivity probe; the second WebProxy
            // argument bypasses it for local addresses.
            if (UseProxy == true)
            {
                // This is the way to successfully set a username and password
                request.Proxy = new WebProxy(ServerAddress, true);
                // Set user credentials                
                request.Proxy.Credentials = new NetworkCredential(Username, Password, Domain);
                Trace.TraceInformation("Web request created using user supplied credentials.");
                return request;
            }
            else
            {
                // Without a configured proxy, a direct connection is tried first, then the system
                // proxy, then the default settings; each probe sends a full request to the URL.
                request.Proxy = null;
                // test the connection
                try
                {
                    // This probe fetches the URL once; the returned request will fetch it again.
                    WebResponse response = request.GetResponse();
                    response.Close();

                    // Create the request again as we can't use the one we have just closed
                    // the response for.
                    request = WebRequest.Create(url);
                    request.Timeout = timeout;
                    request.Proxy = null;
                    Trace.TraceInformation("Web request created using null proxy.");
                    // There is no exception so return the above request
                    return request;
                }
                catch (WebException)
                {
                    // This may occur if an internet connection is not available
                    Trace.TraceError("Web request created using null proxy threw exception.");
                }

                try
                {
                    request = WebRequest.Create(url);
                    request.Proxy = WebRequest.GetSystemWebProxy();
                    request.Timeout = timeout;
                    WebResponse response = request.GetResponse();
                    response.Close();

                    // Create the request again using the system proxy settings
                    request = WebRequest.Create(url);
                    request.Proxy = WebRequest.GetSystemWebProxy();
                    request.Timeout = timeout;
                    // There is no exception so return the above request
                    Trace.TraceInformation("Web request created using system proxy");
                    return request;
                }
                catch (WebException)
                {
                    // This may occur if an internet connection is not available                                        
                    Trace.TraceError("Web request created using system proxy threw exception.");
                }

                // if all else fails create the request and use existing settings
                request = WebRequest.Create(url);
                // This last request keeps WebRequest's default proxy and is returned untested.
                request.Timeout = timeout;
                return request;
            }
        }
    }
}
