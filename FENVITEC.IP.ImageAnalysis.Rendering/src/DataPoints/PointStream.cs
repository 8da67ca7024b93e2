/*
 * Owns the rows of data points a renderer draws, plus the open or closed state that governs them.
 * While open, rows and points can be added, and a renderer draws only rows that already hold
 * ActualPointsPerRow points. Once closed, the lists refuse changes and every remaining row is
 * drawn and finished. ExpectedPointsPerRow only decides when a row's width can be computed.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Rendering.DataPoints
{
    public class PointStream : IDisposable
    {
        private int expectedPointsPerRow;

        private int sortOrder = 1;
        private int actualPointsPerRow;

        private PointRowList rows;

        private PointStreamState state;

        private object tag;

        private bool wrap = true;

        public PointStream(int expectedPointsPerRow
            , int actualPointsPerRow
            , bool wrap)
        {
            this.wrap = wrap;
            this.expectedPointsPerRow = expectedPointsPerRow;
            this.actualPointsPerRow = actualPointsPerRow;

            this.rows = new PointRowList(this);
        }

        public bool Wrap
        {
            get { return wrap; }
        }

        public int ExpectedPointsPerRow
        {
            get { return expectedPointsPerRow; }
        }

        public int ActualPointsPerRow
        {
            get { return actualPointsPerRow; }
        }

        public PointRowList Rows
        {
            get { return rows; }
        }

        /// <summary>
        /// Smallest non-null value over all points; with no non-null points it stays
        /// double.MaxValue.
        /// </summary>
        public double MinValue
        {
            get
            {
                double minValue = double.MaxValue;

                foreach (PointRow row in this.Rows)
                {
                    foreach (DataPoint dataPoint in row.Points)
                    {
                        if (!dataPoint.IsNull)
                        {
                            if (dataPoint.Value < minValue)
                            {
                                minValue = dataPoint.Value;
                            }
                        }
                    }
                }

                return minValue;
            }
        }

        /// <summary>
        /// Largest non-null value over all points; with none it stays double.MinValue, the most
        /// negative double.
        /// </summary>
        public double MaxValue
        {
            get
            {
                double maxValue = double.MinValue;

                foreach (PointRow row in this.Rows)
                {
                    foreach (DataPoint dataPoint in row.Points)
                    {
                        if (!dataPoint.IsNull)
                        {
                            if (dataPoint.Value > maxValue)
                            {
                                maxValue = dataPoint.Value;
                            }
                        }
                    }
                }

                return maxValue;
            }
        }

        public PointStreamState State
        {
            get { return state; }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Rows are ordered by Top first, then the points within each unfinished row by X. Finished
        /// rows keep their point order.
        /// </summary>
        public void Sort(RenderDirection direction)
        {
            rows.Sort(this.SortRows);

            foreach (PointRow row in this.Rows)
            {
                if (row.State != PointRowState.Finished)
                {
                    row.Sort();
                }
            }
        }

        /// <summary>
        /// With sortOrder 1, rows sort by ascending Top.
        /// </summary>
        private int SortRows(PointRow row1, PointRow row2)
        {
            return row1.Top.CompareTo(row2.Top) * sortOrder;
        }

        public override string ToString()
        {
            return "ExpectedPointsPerRow=" + this.ExpectedPointsPerRow.ToString() +
                ", Wrap=" + this.Wrap.ToString() +
                ", Rows=" + this.Rows.Count.ToString();
        }

        /// <summary>
        /// Marks every row and point pending so the next Process call redraws everything.
        /// </summary>
        public void Reset()
        {
            foreach (PointRow row in rows)
            {
                row.Reset();
            }
        }

        /// <summary>
        /// Open allows rows and points to be added. Close freezes them and tells renderers to
        /// finish rows that are still short of points.
        /// </summary>
        public void Open()
        {
            this.state = PointStreamState.Open;
        }

        public void Close()
        {
            this.state = PointStreamState.Closed;
        }

        public PointRow GetRowForY(int y)
        {
            return rows.GetRowForY(y);
        }

        /// <summary>
        /// Disposes the rows and drops the list, so Rows is null afterwards.
        /// </summary>
        public void Dispose()
        {
            if (rows != null)
            {
                rows.Dispose();
                rows = null;
            }
        }
    }
}
