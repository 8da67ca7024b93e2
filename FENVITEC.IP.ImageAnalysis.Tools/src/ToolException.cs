using System;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>A tool definition that cannot be read or used as asked.</summary>
    [Serializable]
    public class ToolException : Exception
    {
        public ToolException(string message)
            : base(message)
        {
        }
    }
}
