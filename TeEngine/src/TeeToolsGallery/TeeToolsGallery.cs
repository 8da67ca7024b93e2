/*
 * Declares a callback type that receives a TTeeToolsGallery instance.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace TeeToolsGallery
{
    [TUnitName("TeeToolsGallery")]
    public delegate void TToolsGalleryHook(TTeeToolsGallery Gallery);
}
