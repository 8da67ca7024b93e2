/*
 * Enumerates the kinds of folder in the SEG-Y project tree; Any is value zero and so the default.
 */
namespace Callemex.Segy
{
    public enum FolderDataType
    {
        Any,

        SegyRoot,

        SegyTemplate,

        SegyUserTemplate,

        SegySurvey,

        SegyLine,

        SegyFile
    }
}
