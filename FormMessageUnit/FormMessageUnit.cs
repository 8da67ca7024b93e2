using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FormMessageUnit.Units
{
    /// <summary>
    /// Reports messages to the user: each goes to the trace listeners, and an error is also shown
    /// in a message box while the program has a window open.
    /// </summary>
    public static class FormMessageUnit
    {
        public static void DisplayErrorMessage(Exception exception)
        {
            DisplayErrorMessage(exception.Message, exception);
        }

        public static void DisplayErrorMessage(string message)
        {
            DisplayErrorMessage(message, null);
        }

        public static void DisplayErrorMessage(string message, Exception exception)
        {
            Trace.TraceError("{0} {1}", message, exception);
            if (Application.OpenForms.Count > 0)
            {
                string text = exception == null || exception.Message == message ? message : message + Environment.NewLine + exception.Message;
                MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static void DisplayTraceMessage(string message)
        {
            Trace.TraceInformation(message);
        }
    }
}
