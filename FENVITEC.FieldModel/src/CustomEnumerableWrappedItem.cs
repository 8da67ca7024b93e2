/*
 * Base for wrapper items holding one replaceable object reference; the parameterless constructor
 * lets generic code create an empty instance and set IntObject later.
 */
using System;

namespace FENVITEC.FieldModel
{
    public abstract class CustomEnumerableWrappedItem : IDisposable
    {
        private object _internalObject;
        public object IntObject
        {
            get { return _internalObject; }
            set { _internalObject = value; }
        }
        public CustomEnumerableWrappedItem()
        {
        }
        public CustomEnumerableWrappedItem(object p)
        {
            _internalObject = p;
        }
        /// <summary>
        /// Only drops the reference; the wrapped object itself is not disposed.
        /// </summary>
        public void Dispose()
        {
            IntObject = null;
        }
    }
}
