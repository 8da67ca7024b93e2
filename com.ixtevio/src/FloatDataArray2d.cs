/*
 * Wraps a native 2-D float array pointer in a managed DataArray2d subclass. Every accessor yields
 * the result of the virtual @unmanaged. Dispose calls igu on explicit disposal, and
 * FloatDataArray2dClass forwards narrow to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class FloatDataArray2d : DataArray2d, IFloatDataArray2d {
   public new unsafe UnmanagedFloatDataArray2d* floatDataArray2d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedFloatDataArray2d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedFloatDataArray2d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// igu runs only when disposing is true. The finally block ensures base.Dispose(true) still runs
   /// if igu throws, while the false path passes straight to base.Dispose(false).
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            igu();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedFloatDataArray2d* _unmanaged;
}


[Description("Provides methods pertaining to the FloatDataArray2d class.")]
public class FloatDataArray2dClass : IFloatDataArray2dClass {
   public new virtual FloatDataArray2d narrow(DataArray2d value) {
      return FloatDataArray2d.narrow(value);
   }
}


}
