using System;
using Xunit;

namespace Callemex.ServiceModel.Tests
{
    /// <summary>
    /// A test that needs Windows (WCF named pipes); elsewhere it is reported as skipped.
    /// </summary>
    public sealed class WindowsFactAttribute : FactAttribute
    {
        public WindowsFactAttribute()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Skip = "Needs Windows: Mono's WCF has no client channel for named pipes.";
            }
        }
    }
}
