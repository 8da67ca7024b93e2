namespace Callemex.ComponentModel
{
    /// <summary>
    /// A delegate bridge that keeps its connection to the wrapped instance between calls.
    /// </summary>
    public interface IPersistedDelegateBridge<T> : IDelegateBridge<T>
        where T : class
    {
    }
}
