/*
 * Keeps a list of event listeners with no duplicates. Add returns the existing index for an item
 * already present, and Remove returns the removed index or -1. The indexer casts stored entries
 * back to the listener interface.
 */
namespace TeeProcs
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using TeeConvert;
    using TeCanvas;

    [Borland.Delphi.TUnitName("TeeProcs")]
    public sealed class TTeeEventListeners : TList
    {
        internal ITeeEventListener Get(int Index)
        {
            ITeeEventListener result;
            result = (ITeeEventListener)this.List[Index];
            return result;
        }

        /// <summary>
        /// A null slot is added first, and the listener is then stored at the index it returns.
        /// </summary>
        public int Add(
            [In] 
            ITeeEventListener Item)
        {
            int result;
            result = IndexOf(Item);
            if (result == -1) 
            {
                result = base.Add(((object)(null)));
                base[result] = ((object)(Item));
            }
            return result;
        }

        /// <summary>
        /// The slot is set to null before the entry is deleted, so the list shrinks by one.
        /// </summary>
        public int Remove(ITeeEventListener Item)
        {
            int result;
            result = IndexOf(Item);
            if (result>-1)
            {
                base[result] = ((object)(null));
                Delete(result);
            }
            return result;
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public ITeeEventListener this[int Index]
        {
            get
            {
                ITeeEventListener result;
                result = Get(Index);
                return result;
            }
        }

        static TTeeEventListeners()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
        }
    }
}
