using System;
using Xunit;

namespace Callemex.Tests
{
    /// <summary>
    /// A test that needs Windows (the kernel32 profile-file functions); elsewhere it is
    /// reported as skipped.
    /// </summary>
    public sealed class WindowsFactAttribute : FactAttribute
    {
        public WindowsFactAttribute()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                Skip = "Needs Windows.";
            }
        }
    }
}
