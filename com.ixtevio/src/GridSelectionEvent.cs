using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio {

    [ClassInterface(ClassInterfaceType.None),
    Description("Event class for grid Selection events.")]
    public partial class GridSelectionEvent : Event, IGridSelectionEvent, IDisposable {
        /**
          * Returns the corner points of the grid in the grid selection event.
          *  @param p1 the XY coordinates of the point at (0,      0).
          *  @param p2 the XY coordinates of the point at (maxRow, 0).
          *  @param p3 the XY coordinates of the point at (maxRow, maxCol).
          *  @param p4 the XY coordinates of the point at (0,      maxCol).
          */
        [Description("Returns the corner points of the grid in the grid selection event.\n  @param p1 the XY coordinates of the point at (0,      0).\n  @param p2 the XY coordinates of the point at (maxRow, 0).\n  @param p3 the XY coordinates of the point at (maxRow, maxCol).\n  @param p4 the XY coordinates of the point at (0,      maxCol).\n")]
        virtual unsafe public void getExtent(CoordPoint p1, CoordPoint p2, CoordPoint p3, CoordPoint p4) {
            // All four points must be non-null, since each one's unmanaged() is read before the
            // native call. Taken in order, p1 to p4 go round the corners: (0,0), (maxRow,0),
            // (maxRow,maxCol), (0,maxCol).
            Module1.fve(unmanaged(), p1.unmanaged(), p2.unmanaged(), p3.unmanaged(), p4.unmanaged());
        }
        /**
          * The Z values of the grid and their unit in the grid selection event.
          * The array contains numColumns * numRows values in column major order.
          */
        [Description("The Z values of the grid and their unit in the grid selection event.\nThe array contains numColumns * numRows values in column major order.")]
        virtual unsafe public FloatDataArray2d zValues {
           // A null value throws before the native call. In the column-major order described
           // above, 3 rows by 4 columns gives 12 values, and row 1, column 2 sits at index 2*3+1 = 7.
           get { return new FloatDataArray2d(Module1.galrinia_GridSelectionEvent_get_zValues(unmanaged())); }
           set { Module1.fvk(unmanaged(), value.unmanaged()); }
        }

        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_GridSelectionEvent object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_GridSelectionEvent object.")]
        unsafe public galrinia_GridSelectionEvent* gridSelectionEvent() {
            // This returns the same pointer as unmanaged(), including any subclass override.
            return unmanaged();
        }

        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_GridSelectionEvent object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_GridSelectionEvent object.")]
        virtual unsafe public galrinia_GridSelectionEvent* unmanaged() {
            return (galrinia_GridSelectionEvent*)_unmanaged;
        }

        /**
          * Returns the pointer to the (unmanaged) wrapped galrinia_GridSelectionEvent object.
          */
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_GridSelectionEvent object.")]
        [System.Runtime.CompilerServices.SpecialName]
        unsafe public galrinia_GridSelectionEvent* op_Implicit() {
            return unmanaged();
        }

        /// <summary>
        /// The native event is deleted only when disposing is true.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                deleteGridSelectionEvent();
            }
        }

        public void Dispose() {
            Dispose(true);
            // Finalization is suppressed once the native event has been deleted.
            GC.SuppressFinalize(this);
        }

    }
}
