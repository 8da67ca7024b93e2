/*
 * Declares an event handler with a single operation, start, which begins the delivery of events.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
    #region Interface: IMTEventHandler

    [Description("A multithreaded event handler.")]
    public interface IMTEventHandler
    {
        [Description("Starts receiving events.")]
        void start();
    }

    #endregion
}
