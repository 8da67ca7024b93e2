/*
 * A last-in, first-out stack of strings built on a string list, where the end of the list is the
 * top.
 */
namespace TeeProcs
{
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeConvert;
    using TeCanvas;

    internal class TStringsStack : TStringList
    {
        /// <summary>
        /// Removes and returns the last string. An empty stack returns an empty string.
        /// </summary>
        public string Pop()
        {
            string result;
            if (Count == 0) 
            {
                result = "";
            }
            else
            {
                result = this[Count - 1];
                Delete(Count - 1);
            }
            return result;
        }

        /// <summary>
        /// Returns the index of the new top, which is Count - 1 after appending.
        /// </summary>
        public int Push([In] string Value)
        {
            int result;
            Append(Value);
            result = Count - 1;
            return result;
        }

        static TStringsStack()
        {
           	System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
        }
    }
}
