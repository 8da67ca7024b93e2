/*
 * Runs a delegate on the thread that owns a control. The two void overloads wrap their actions as
 * result-returning functions, so every call passes through the one InvokeRequired check.
 */
using System;
using System.Windows.Forms;


namespace FENVITEC.IP.DatabaseUpgrader.UI
{
    static class InvocationExtensions
    {
        public static TResult InvokeEx<TControl, TResult>(this TControl control,
                                                          Func<TControl, TResult> function)
                                                          where TControl : Control
        {
            // Control.Invoke blocks until the delegate has run on the UI thread and returns its
            // result as object, hence the cast back to TResult.
            return control.InvokeRequired
                    ? (TResult)control.Invoke(function, control)
                    : function(control);
        }

        public static void InvokeEx<TControl>(this TControl control,
                                              Action<TControl> function)
                                              where TControl : Control
        {
            // The control is returned only as a throwaway result to satisfy the function overload.
            control.InvokeEx(c => { function(c); return c; });
        }

        public static void InvokeEx<TControl>(this TControl control,
                                              Action action)
                                              where TControl : Control
        {
            control.InvokeEx(c => action());
        }
    }
}
