using System;

namespace FENVITEC.IP.GetIPUpdate
{
    /// <summary>
    /// The facts about this installation that a software download asks for: the customer and the
    /// operating system, added to the patch address as query parameters.
    /// </summary>
    class SystemInformation
    {
        public string GetSysInfoForIPUpdateURL(string patchURL, string customerID)
        {
            string query = "CustomerID=" + Uri.EscapeDataString(customerID ?? "")
                + "&OS=" + Uri.EscapeDataString(Environment.OSVersion.VersionString);
            return patchURL + (patchURL.Contains("?") ? "&" : "?") + query;
        }
    }
}
