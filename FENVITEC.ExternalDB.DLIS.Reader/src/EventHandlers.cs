/*
 * Delegate signatures for events that report a found storage unit label or logical file, progress,
 * and the completion of parsing and indexing.
 */
namespace FENVITEC.ExternalDB.DLIS.Reader
{
    public delegate void StorageUnitLabelFoundEventHandler(object sender, StorageUnitLabelFoundEventArgs e);
    public delegate void LogicalFileFoundEventHandler(object sender, LogicalFileFoundEventArgs e);
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
    public delegate void ParsingCompleteEventHandler(object sender, ParsingCompleteEventArgs e);
    public delegate void IndexingCompleteEventHandler(object sender, IndexingCompleteEventArgs e);
}
