using System.ComponentModel;

namespace com
{
   namespace ixtevio
   {
      namespace SeismicType
      {
         /// <summary>
         /// Enumeration of VolumeStorageOrder identifies how the PostStack3d
         /// seismic 'bulk' data is physically stored on disk.
         /// @enum GALRINIA_VSO_INLINE_XLINE_Z typical of TRACE volumes, inline-optimized
         /// @enum GALRINIA_VSO_XLINE_INLINE_Z typical of TRACE volumes, crossline-
         /// optimized
         /// @enum GALRINIA_VSO_Z_INLINE_XLINE typical of SLICE volumes
         /// @enum GALRINIA_VSO_Z_XLINE_INLINE typical of SLICE volumes
         /// @enum GALRINIA_VSO_INLINE_Z_XLINE very seldom used
         /// @enum GALRINIA_VSO_XLINE_Z_INLINE very seldom used
         /// </summary>
         [Description("Enumeration of VolumeStorageOrder identifies how the PostStack3d seismic 'bulk' data is physically stored on disk.\n@enum GALRINIA_VSO_INLINE_XLINE_Z typical of TRACE volumes, inline-optimized\n@enum GALRINIA_VSO_XLINE_INLINE_Z typical of TRACE volumes, crossline-optimized\n@enum GALRINIA_VSO_Z_INLINE_XLINE typical of SLICE volumes\n@enum GALRINIA_VSO_Z_XLINE_INLINE typical of SLICE volumes\n@enum GALRINIA_VSO_INLINE_Z_XLINE very seldom used\n@enum GALRINIA_VSO_XLINE_Z_INLINE very seldom used ")]
         public enum VolumeStorageOrder : int
         {
            /// <summary>
            /// The axes are listed from slowest- to fastest-varying on disk; this member keeps
            /// samples (Z) contiguous within each trace.
            /// </summary>
            GALRINIA_VSO_INLINE_XLINE_Z,
            /// <summary>
            /// Like the previous member but crossline varies slowest, so reading a crossline
            /// section touches contiguous data.
            /// </summary>
            GALRINIA_VSO_XLINE_INLINE_Z,
            /// <summary>
            /// Z varies slowest, so one time or depth slice is contiguous on disk.
            /// </summary>
            GALRINIA_VSO_Z_INLINE_XLINE,
            GALRINIA_VSO_Z_XLINE_INLINE,
            /// <summary>
            /// Z sits in the middle, so neither whole traces nor whole slices are contiguous.
            /// </summary>
            GALRINIA_VSO_INLINE_Z_XLINE,
            /// <summary>
            /// Members take implicit values 0 to 5 in this order, so reordering changes the stored
            /// meaning of any persisted value.
            /// </summary>
            GALRINIA_VSO_XLINE_Z_INLINE
         };

         /// <summary>
         /// Enumeration of VolumeStorageType identifies Identifies how the
         /// PostStack3d data is physically stored on disk.
         /// TRACE_STORAGE indicates the seismic traces are physically stored
         /// primarily in the vertical orientation.  The Samples (i.e. K-axis) varies
         /// fastest on disk, either the Inline or Crossline (i.e. I-axis, J-axis)
         /// axis varies slowest.  These volume storage types are best used when
         /// displaying/processing Inline or Crossline seismic sections.
         /// SLICE_STORAGE indicates the seismic traces are physically stored
         /// primarily in the horizontal orientation.  The Samples (i.e. K-axis)
         /// varies slowest, either the Inline or Crossline (i.e. I-axis, J-axis)
         /// axis varies fastest.  These volume storage types are best used when
         /// displaying/processing time-slice seismic sections.
         /// BRICK_STORAGE indicates the seismic traces are stored in small cubes,
         /// commonly referred to as bricks.  This represents a hybrid of TRACE and
         /// SLICE storage.
         /// @enum GALRINIA_VST_TRACE trace volume
         /// @enum GALRINIA_VST_SLICE slice volume
         /// @enum GALRINIA_VST_BRICK brick volume
         /// </summary>
         [Description("Enumeration of VolumeStorageType identifies Identifies how the PostStack3d data is physically stored on disk. \n TRACE_STORAGE indicates the seismic traces are physically stored primarily in the vertical orientation. The Samples (i.e. K-axis) varies fastest on disk, either the Inline or Crossline (i.e. I-axis, J-axis) axis varies slowest. These volume storage types are best used when displaying/processing Inline or Crossline seismic sections. \nSLICE_STORAGE indicates the seismic traces are physically stored primarily in the horizontal orientation.  The Samples (i.e. K-axis) varies slowest, either the Inline or Crossline (i.e. I-axis, J-axis) axis varies fastest. These volume storage types are best used when displaying/processing time-slice seismic sections. \nBRICK_STORAGE indicates the seismic traces are stored in small cubes, commonly referred to as bricks.  This represents a hybrid of TRACE and SLICE storage. \n@enum GALRINIA_VST_TRACE trace volume\n@enum GALRINIA_VST_SLICE slice volume\n@enum GALRINIA_VST_BRICK brick volume ")]
         public enum VolumeStorageType : int
         {
            /// <summary>
            /// Samples vary fastest on disk, matching the *_Z storage orders of VolumeStorageOrder.
            /// </summary>
            GALRINIA_VST_TRACE,
            /// <summary>
            /// Samples vary slowest, matching the Z_* storage orders.
            /// </summary>
            GALRINIA_VST_SLICE,
            /// <summary>
            /// Bricks mix trace and slice layout, so no single VolumeStorageOrder describes them
            /// fully.
            /// </summary>
            GALRINIA_VST_BRICK
         };

         /// <summary>
         /// Enumeration of BinGridAxis identifies a specific axis in a
         /// SeismicBinGridSystem.
         /// @enum GALRINIA_BGA_INLINE inline axis
         /// @enum GALRINIA_BGA_XLINE crossline axis
         /// @enum GALRINIA_BGA_Z depth or time axis
         /// </summary>
         [Description("Enumeration of BinGridAxis identifies a specific axis in a SeismicBinGridSystem.\n@enum GALRINIA_BGA_INLINE inline axis\n@enum GALRINIA_BGA_XLINE crossline axis\n@enum GALRINIA_BGA_Z depth or time axis ")]
         public enum BinGridAxis : int
         {
            /// <summary>
            /// The axis members have implicit values 0, 1 and 2; Z is last, covering either depth
            /// or time.
            /// </summary>
            GALRINIA_BGA_INLINE,
            GALRINIA_BGA_XLINE,
            GALRINIA_BGA_Z
         };
      }
   }
}
