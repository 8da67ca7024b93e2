/*
 * Stores one depth calibration for a raster log section: a required depth registration value and
 * vertical offset, the section id with its reference, and audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RasterLogDepthCalibration : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RasterLogDepthCalibration() { }


        public int RasterLogSectionId { get; set; }
        /// <summary>
        /// Both values are non-nullable, so an unset calibration reads as 0 and 0 rather than as
        /// missing.
        /// </summary>
        public double DepthRegistration { get; set; }
        public int VerticalOffset { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        public virtual RasterLogSection RasterLogSection { get; set; }
    }

    #endregion Properties & Navigation
}
