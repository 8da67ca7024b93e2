/*
 * Base for model nodes that carry a sequence of depth entries. It derives sample-set and sample
 * counts from the first entries and gives no-op defaults for updating and positioning.
 */
using System.Collections.Generic;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Image;
using System.Drawing;

namespace FENVITEC.FieldModel
{
    public abstract class DataNodeBase : ModelNode, IDepthDataNode
    {
        private DepthInformationBaseEnumerable _depths;
        protected DataNodeBase(int fieldID)
            : base(fieldID)
        {
        }
        public virtual DepthInformationBaseEnumerable Depths
        {
            get
            {
                return _depths;
            }
            set
            {
                _depths = value;
            }
        }



        /// <summary>
        /// The loop stops at the first non-null depth and reports its sample-set count, or 0 when
        /// Depths is empty or all null; Depths must be set first.
        /// </summary>
        public virtual int NumSampleSets
        {
            get
            {
                IEnumerator<DepthInformationBase> e = Depths.GetEnumerator();
                DepthInformationBase d = null;
                for (; d == null && e.MoveNext(); d = e.Current) ;
                if (d == null)
                    return 0;
                return d.SampleSets.Count;
            }

        }

        public virtual int NumSamples
        {
            get 
            {
                // Only the first entry is checked. A null first entry gives 0; otherwise the
                // result is its first sample set's sample count, or 0 with no sets.
                IEnumerator<DepthInformationBase> e = Depths.GetEnumerator();
                e.MoveNext();
                DepthInformationBase d = e.Current;
                if (d != null)
                {
                    IEnumerator<SampleSetInformationBase> x = d.SampleSets.GetEnumerator();
                    if (!x.MoveNext())
                        return 0;
                    return x.Current.Samples.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// The defaults here do nothing and give the origin point; subclasses supply real
        /// behaviour.
        /// </summary>
        public virtual void Update(double top, double bottom, bool threaded, int maxNumDataPoints)
        {
        }
        public virtual PointF GetPointXY(double depth, double bearing)
        {
            return new PointF(0, 0);
        }

    }
}
