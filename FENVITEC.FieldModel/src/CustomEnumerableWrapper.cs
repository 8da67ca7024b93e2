/*
 * Presents a non-generic sequence as typed items. The enumerable counts its source once, then for
 * each loop has the subclass's SetEnumerator build a CustomEnumeratorWrapper in _enum, which it
 * resets and returns. The enumerator hands out one reusable T, created on first use, whose
 * IntObject is replaced on every read of Current. SetEnumerator must assign _enum, because
 * GetEnumerator uses that field directly.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace FENVITEC.FieldModel
{
    /// <summary>
    /// Count is taken once at construction; each enumeration gets a new _enum made by SetEnumerator
    /// over the source given at construction.
    /// </summary>
    public abstract class CustomEnumerableWrapper<T> : IEnumerable<T> where T : CustomEnumerableWrappedItem, new()
    {
        protected CustomEnumeratorWrapper<T> _enum;
        protected abstract void SetEnumerator(IEnumerable enumerable);
        /// <summary>
        /// int.MinValue marks a count not yet taken; the parameterless constructor leaves it there,
        /// so Count then reads int.MinValue.
        /// </summary>
        private int _count = int.MinValue;
        private IEnumerable _enumerable;
        public  CustomEnumerableWrapper()
        {
        }
        public CustomEnumerableWrapper(IEnumerable enumerable)
        {
            // A full counting pass over the source runs before SetEnumerator builds the first
            // enumerator.
            _count = GetCount(enumerable);
            _enumerable = enumerable;
            SetEnumerator(enumerable);
        }

        public int Count
        {
            get { return _count; }
        }
        protected int GetCount(IEnumerable enumerable)
        {
            if (_count == int.MinValue)
            {
                IEnumerator e = enumerable.GetEnumerator();
                // Starting at -1 makes the do-while count right: with 3 items the body runs four
                // times (0, 1, 2, 3) and stops when the fourth MoveNext fails, leaving 3; an empty
                // source gives 0.
                _count = -1;
                do
                {
                    _count++;
                }
                while (e.MoveNext());
                IDisposable d = e as IDisposable;
                if (d != null)
                {
                    d.Dispose();
                }
            }
            return _count;
        }
        public IEnumerator<T> GetEnumerator()
        {
            // Every call makes a new enumerator, so two loops over one wrapper (nested ones too)
            // each keep their own position and their own wrapper item.
            SetEnumerator(_enumerable);
            _enum.Reset();
            return _enum;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            SetEnumerator(_enumerable);
            _enum.Reset();
            return _enum;
        }

    }
    public partial class CustomEnumeratorWrapper<T> : IEnumerator<T> where T : CustomEnumerableWrappedItem, new()
    {
        private IEnumerator _enum;
        public CustomEnumeratorWrapper(IEnumerable enumerable)
        {
            _enum = enumerable.GetEnumerator();
            // The constructor advances to the first element; GetEnumerator's Reset undoes this
            // before handing the enumerator out.
            _enum.MoveNext();
        }

        #region IEnumerator<T> Members

        public T Current
        {
            get
            {
                // A null underlying element yields null rather than a wrapper.
                T r = default(T);
                if (_enum.Current != null)
                {
                    r = Wrap<T>(_enum.Current);
                }
                return r;
            }
        }

        /// <summary>
        /// Every call returns the same cached wrapper with IntObject swapped, so an item kept from
        /// one step shows the next element's object after a later read of Current.
        /// </summary>
        protected virtual U Wrap<U>(object intObject) where U : T, new()
        {
            U r = (U)GetWrapper<U>();
            r.IntObject = intObject;
            return r; 
        }
        private object _wrapper;
        private object GetWrapper<U>() where U : T, new()
        {
            if(_wrapper == null)
            {
               _wrapper = (U)NewWrapper();
            }
            return _wrapper;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// foreach calls Dispose, so this only resets, leaving the enumerator usable for another
        /// loop.
        /// </summary>
        public void Dispose()
        {
            this.Reset();
        }

        #endregion

        #region IEnumerator Members

        /// <summary>
        /// The non-generic Current returns the raw underlying element, not a wrapper.
        /// </summary>
        object IEnumerator.Current
        {
            get { return _enum.Current; }
        }

        public bool MoveNext()
        {
            return _enum.MoveNext();
        }

        public void Reset()
        {
            _enum.Reset();
        }
        #endregion
    }
}
