namespace Callemex
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Class that has the DataFormat string for drag and drop.
    /// </summary>
    public static class DragAndDropConstants
    {
        /// <summary>
        /// Drag drop data format name.
        /// </summary>
        public const string DragDropDataFormat = "dragDataFormat";
    }
}
