using System;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    /// <summary>A tool image that cannot be rendered with the settings given.</summary>
    [Serializable]
    public class ImageProcessingException : Exception
    {
        public ImageProcessingException(string message)
            : base(message)
        {
        }
    }
}
