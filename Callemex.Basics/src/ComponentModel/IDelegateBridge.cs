/*
 * Declares bridge interfaces whose Invoke overloads take an Action<T> or a Func<T, TResult> and
 * return that function's result; the duplex form adds a settable TCallback object.
 */
namespace Callemex.ComponentModel
{
    using System;

    public interface IDelegateBridge<T>
        where T: class
    {
        void Invoke (Action<T> action);
        TResult Invoke<TResult>(Func<T, TResult> func);
    }

    public interface IDuplexDelegateBridge<T, TCallback>: IPersistedDelegateBridge<T>
        where T: class
        where TCallback: class
    {
        TCallback CallbackObject
        {
            get;
            set;
        }
    }
}
