/*
 * Keeps a row's data points and rejects changes once the owning row's stream is no longer open; a
 * list without a row accepts every change. Each accepted change clears the row's cached width so
 * it is recomputed from the new points.
 */
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    public class DataPointList : List<DataPoint>
    {
        private PointRow row;

        public DataPointList()
        { }

        public DataPointList(PointRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// When a row is set, that row must still have a stream, because the stream's State is
        /// read.
        /// </summary>
        private bool CanModify()
        {
            return row == null || row.Stream.State == PointStreamState.Open;
        }

        /// <summary>
        /// These members hide rather than override the List methods, so the checks apply only when
        /// called through a DataPointList reference. A rejected change is dropped without any
        /// error.
        /// </summary>
        new public void Add(DataPoint point)
        {
            if (CanModify())
            {
                base.Add(point);
                ResetRowWidth();
            }
        }

        new public void Insert(int index, DataPoint point)
        {
            if (CanModify())
            {
                base.Insert(index, point);
                ResetRowWidth();
            }
        }

        new public void Remove(DataPoint point)
        {
            if (CanModify())
            {
                base.Remove(point);
                ResetRowWidth();
            }
        }

        new public void RemoveAt(int index)
        {
            if (CanModify())
            {
                base.RemoveAt(index);
                ResetRowWidth();
            }
        }

        new public void Clear()
        {
            if (CanModify())
            {
                base.Clear();
                ResetRowWidth();
            }
        }

        private void ResetRowWidth()
        {
            if (row != null)
            {
                row.ResetWidth();
            }
        }
    }
}
