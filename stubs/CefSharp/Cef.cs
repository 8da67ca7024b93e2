// Stand-in for CefSharp: the browser runtime's start-up. No browser is rebuilt here; Initialize
// makes the cache folder the settings name, as the runtime does.
using System.Collections.Generic;
using System.IO;

namespace CefSharp
{
    public static class CefSharpSettings
    {
        public static bool ShutdownOnExit { get; set; }

        public static bool WcfEnabled { get; set; }
    }

    public abstract class CefSettingsBase
    {
        protected CefSettingsBase()
        {
            CefCommandLineArgs = new Dictionary<string, string>();
        }

        /// <summary>Switches handed to the browser processes.</summary>
        public IDictionary<string, string> CefCommandLineArgs { get; private set; }

        public bool WindowlessRenderingEnabled { get; set; }

        public string CachePath { get; set; }

        /// <summary>Asks for the switches of fast off-screen rendering; no browser renders here.</summary>
        public void SetOffScreenRenderingBestPerformanceArgs()
        {
        }
    }

    public static class Cef
    {
        public static bool Initialize(CefSettingsBase settings)
        {
            if (!string.IsNullOrEmpty(settings.CachePath))
                Directory.CreateDirectory(settings.CachePath);
            return true;
        }

        public static void EnableHighDPISupport()
        {
        }
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings : CefSettingsBase
    {
    }
}
