namespace Callemex.Data.Objects
{
    /// <summary>
    /// A context over self-tracking entities: when it is disposed, the entities it handed out
    /// start tracking their own changes again.
    /// </summary>
    public interface ICallemexSelfTrackingContext
    {
        /// <summary>
        /// Turns change tracking back on for the entities of this context when it is disposed.
        /// </summary>
        void StartTrackingOnDispose();
    }
}
