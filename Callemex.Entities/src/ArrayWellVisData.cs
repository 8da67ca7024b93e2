/*
 * Stores pairs of well ids and visibility masks in one flat Int32 array: the id of entry i sits at
 * slot 2i and its mask at slot 2i+1. Count sizes the array. Base allocates the array on its first
 * read and can also replace it whole. The getters and setters all index into it through Base.
 * Reads past Count return -1 or VisibilityTemplates.None, while writes past Count throw
 * ArgumentException.
 */
using System;
using System.Linq;

namespace Callemex.Entities
{
    class ArrayWellVisData
    {
        private Int32[] _wellData;
        private int _count;
        public ArrayWellVisData() { }

        public int Count
        {
            get { return _count; }
            set
            {
                // Each entry takes two ints, so setting Count to 5 asks for a 10-slot array.
                int newSize = 2 * value;
                if (_wellData != null)
                {
                    if (value > 0)
                    {
                        Int32[] newArray = new Int32[newSize];
                        // Copies the shorter of the old and new lengths, in bytes at 4 per Int32.
                        // Growing from 3 to 5 entries copies 6 ints, 24 bytes, into the new
                        // 10-slot array; shrinking to 2 keeps only the first 4 ints. Grown slots
                        // start at zero.
                        Buffer.BlockCopy(_wellData, 0, newArray, 0,
                                         (((_wellData.Count()) < newSize) ? _wellData.Count() : newSize) * 4);
                        _wellData = newArray;
                    }
                }
                if (value == 0)
                {
                    // When there is no array yet and Count is above zero, nothing is allocated
                    // here; Base does that on its first read.
                    _wellData = null;
                }
                _count = value;
            }
        }
        public int GetWellId(int index)
        {
            if (index < _count)
            {
                return Base[index * 2];
            }
            else
            {
                return -1;
            }
        }
        internal VisibilityTemplates GetMask(int index)
        {
            if (index < _count)
            {
                return (VisibilityTemplates)Base[(index * 2) + 1];
            }
            else
            {
                return VisibilityTemplates.None;
            }
        }
        internal Int32[] Base
        {
            get
            {
                if (_count > 0)
                {
                    if (_wellData == null)
                    {
                        _wellData = new Int32[2 * _count];
                    }
                }
                return _wellData;
            }
            set
            {
                if (value != null)
                {
                    // Count is the array length halved, so an odd-length array leaves its last
                    // slot outside any entry.
                    _count = value.Count() / 2;
                    _wellData = value;
                }
                else
                {
                    _count = 0;
                    _wellData = null;
                }
            }
        }
        public int GetIndex(int wellId)
        {
            // Linear scan that returns the first match, so when ids repeat, later entries with the
            // same id are never found.
            for (int i = 0; i < Count; ++i)
                if (GetWellId(i) == wellId)

                    return i;
            return -1;
        }
        public void SetWellId(int index, Int32 value)
        {
            if (index < _count)
            {
                Base[index * 2] = value;
            }
            else
            {
                throw new ArgumentException(Properties.Resources.InvalidArrayIndices, "index");
            }
        }
        public void SetMask(int index, Int32 value)
        {
            if (index < _count)
            {
                Base[(index * 2) + 1] = value;
            }
            else
            {
                throw new ArgumentException(Properties.Resources.InvalidArrayIndices, "index");
            }
        }
        internal void SetMask(int index, int wellID, VisibilityTemplates mask)
        {
            if (index < _count)
            {
                Base[index * 2] = wellID;
                Base[(index * 2) + 1] = (Int32)mask;
            }
            else
            {
                throw new ArgumentException(Properties.Resources.InvalidArrayIndices, "index");
            }
        }
    }
}
