using System;
using System.Drawing;
using FENVITEC.FieldModel.Image;

namespace FENVITEC.IP.DBFieldModel
{
    #region DbCurveSampleInformation

    /// <summary>
    /// The <see cref="DbCurveSampleInformation"/> class holds basic sample information for a planar measurement set.
    /// </summary>
    public class DbCurveSampleInformation : SampleInformationBase
    {
        /// <summary>
        /// Gets the angle.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public override double Angle
        {
            get
            {
                // Curve samples have no angle or radius; only Value and Color are supported.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the radius.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public override double Radius
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public override double? Value
        {
            get
            {
                // IntObject is a CurveDataPoint; a null Value marks an absent reading.
                return ((CurveDataHelper.CurveDataPoint)IntObject).Value;
            }
        }

        public override Color? Color
        {
            get
            {
                return ((CurveDataHelper.CurveDataPoint)IntObject).Colour;
            }
        }
    }
    #endregion
}
