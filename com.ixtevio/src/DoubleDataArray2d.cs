/*
 * Wraps a native 2-D double array pointer in a managed DataArray2d subclass. doubleDataArray2d and
 * op_Implicit both defer to the virtual @unmanaged, so all three accessors agree. Dispose cleans
 * up through igv, and DoubleDataArray2dClass forwards narrow to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class DoubleDataArray2d : DataArray2d, IDoubleDataArray2d {
   public new unsafe UnmanagedDoubleDataArray2d* doubleDataArray2d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedDoubleDataArray2d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedDoubleDataArray2d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// With disposing true, igv runs before base.Dispose(true), which the finally block guarantees
   /// even on an exception. With false, only base.Dispose(false) runs.
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            igv();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedDoubleDataArray2d* _unmanaged;
}


[Description("Provides methods pertaining to the DoubleDataArray2d class.")]
public class DoubleDataArray2dClass : IDoubleDataArray2dClass {
   public new virtual DoubleDataArray2d narrow(DataArray2d value) {
      return DoubleDataArray2d.narrow(value);
   }
}


}
