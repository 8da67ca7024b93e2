/*
 * Keeps a stream's rows in order and also indexes them by centre line in a dictionary, so a row
 * can be found by its exact MidPointY. Changes are accepted only while the owning stream is open,
 * or always when no stream is set. Each accepted change updates both the list and the dictionary.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    public class PointRowList : List<PointRow>, IDisposable
    {
        private PointStream stream;

        private Dictionary<int, PointRow> dictionary = new Dictionary<int, PointRow>();

        public PointRowList()
        { }

        public PointRowList(PointStream stream)
        {
            this.stream = stream;
        }

        private bool CanModify()
        {
            return stream == null || stream.State == PointStreamState.Open;
        }

        /// <summary>
        /// MidPointY must be unique, because a duplicate makes the dictionary add throw
        /// ArgumentException.
        /// </summary>
        new public void Add(PointRow row)
        {
            if (CanModify())
            {
                base.Add(row);
                dictionary.Add(row.MidPointY, row);
            }
        }

        new public void Insert(int index, PointRow row)
        {
            if (CanModify())
            {
                base.Insert(index, row);
                dictionary.Add(row.MidPointY, row);
            }
        }

        new public void Remove(PointRow row)
        {
            if (CanModify())
            {
                base.Remove(row);
                dictionary.Remove(row.MidPointY);
            }
        }

        new public void RemoveAt(int index)
        {
            if (CanModify())
            {
                // The row is read before removal so its dictionary key is still known.
                PointRow row = this[index];

                base.RemoveAt(index);

                dictionary.Remove(row.MidPointY);
            }
        }

        new public void Clear()
        {
            if (CanModify())
            {
                base.Clear();
                dictionary.Clear();
            }
        }

        /// <summary>
        /// Only an exact MidPointY match is found; any other y returns null.
        /// </summary>
        internal PointRow GetRowForY(int y)
        {
            if (dictionary.ContainsKey(y))
            {
                return dictionary[y];
            }
            return null;
        }

        /// <summary>
        /// The rows are disposed but remain in the list.
        /// </summary>
        public void Dispose()
        {
            this.stream = null;
            if (this.Count > 0)
            {
                foreach (PointRow row in this)
                {
                    if (row != null)
                    {
                        row.Dispose();
                    }
                }
            }
        }
    }
}
