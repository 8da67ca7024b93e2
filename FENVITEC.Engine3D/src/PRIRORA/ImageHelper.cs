// The program's shared utilities under PRIRORA.Common.Utils that the viewer calls and no part holds;
// internal to this assembly.
using System;
using System.Drawing.Imaging;
using System.IO;
using PRIRORA.Common.Utils.Enums;

namespace PRIRORA.Common.Utils.Enums
{
    /// <summary>
    /// Whether an image file holds one picture (Untiled) or is split into tiles.
    /// </summary>
    internal enum ImageType
    {
        Untiled,
        Tiled
    }
}

namespace PRIRORA.Common.Utils
{
    internal static class ImageHelper
    {
        /// <summary>
        /// The format in which a file with this name's extension is saved; false for an extension
        /// that names no image format.
        /// </summary>
        internal static bool GetImageFormatFromExtension(string fileName, out ImageFormat imageFormat, out ImageType imageType)
        {
            imageType = ImageType.Untiled;
            switch ((Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant())
            {
                case ".bmp": imageFormat = ImageFormat.Bmp; return true;
                case ".gif": imageFormat = ImageFormat.Gif; return true;
                case ".jpg":
                case ".jpeg": imageFormat = ImageFormat.Jpeg; return true;
                case ".png": imageFormat = ImageFormat.Png; return true;
                case ".tif":
                case ".tiff": imageFormat = ImageFormat.Tiff; return true;
                default: imageFormat = null; return false;
            }
        }
    }
}

namespace PRIRORA.Common.Utils.Extensions
{
    internal static class EnumAttributeExtensions
    {
        /// <summary>
        /// The attribute of type T on the enum member that holds this value, or null.
        /// </summary>
        internal static T GetAttributeOfType<T>(this Enum value) where T : Attribute
        {
            var member = value.GetType().GetField(value.ToString());
            return member == null ? null : (T)Attribute.GetCustomAttribute(member, typeof(T), false);
        }
    }
}
