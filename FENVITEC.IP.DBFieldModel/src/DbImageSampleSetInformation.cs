/*
 * Adapts database sample records to the field model's sample abstractions. A set wrapper exposes
 * its samples through an enumerable whose enumerator yields DbImageSampleInformation items. Each
 * item reads angle, radius, value and colour from the wrapped SampleInformation. Every wrapper
 * keeps its record in IntObject and casts it on each property read, so nothing is cached here.
 */
using System.Collections;
using System.Drawing;
using FENVITEC.FieldModel.Image;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.DBFieldModel
{
    public class DbImageSampleSetInformation : SampleSetInformationBase
    {
        public override SampleInformationBaseEnumerable Samples
        {
            get
            {
                // The cast throws if IntObject holds anything other than a SampleSetInformation,
                // and a new enumerable is built on every read.
                var sampleSetInformation = (SampleSetInformation) IntObject;
                return new DbImageSampleInformationEnumerable(sampleSetInformation.Samples);
            }
        }
    }

    public class DbImageSampleSetInformationEnumerable : SampleSetInformationBaseEnumerable
    {
        #region Constructors

        public DbImageSampleSetInformationEnumerable(IEnumerable enumerable)
            : base(enumerable)
        {
        }

        #endregion

        protected override void SetEnumerator(IEnumerable enumerable)
        {
            _enum = new SampleSetInformationBaseEnumerator<DbImageSampleSetInformation>(enumerable);
        }
    }


    public class DbImageSampleInformation : SampleInformationBase
    {
        public override double Angle { get { return SampleInfo.Angle; } }
        /// <summary>
        /// The stored radius is divided by 12 on each read, so a stored 24 is reported as 2.0.
        /// </summary>
        public override double Radius { get { return SampleInfo.Radius / 12.0; } }
        public override double? Value { get { return SampleInfo.RawValue; } }
        public override Color? Color { get { return GetColour(SampleInfo); } }

        private SampleInformation SampleInfo
        {
            get { return (SampleInformation) IntObject; }
        }

        private Color? GetColour(SampleInformation SampleInfo)
        {
            // A sample with no byte value gets white instead of a palette lookup.
            return (SampleInfo.Value != null) 
                          ? Charting.PaletteHelper.ConvertBytesToColor(SampleInfo.Value)
                          : System.Drawing.Color.White;
        }
    }

    public class DbImageSampleInformationEnumerable : SampleInformationBaseEnumerable
    {
        #region Constructors

        public DbImageSampleInformationEnumerable(IEnumerable enumerable)
            : base(enumerable)
        {
        }

        #endregion

        protected override void SetEnumerator(IEnumerable enumerable)
        {
            _enum = new SampleInformationBaseEnumerator<DbImageSampleInformation>(enumerable);
        }
    }
}
