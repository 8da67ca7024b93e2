/*
 * Wraps a native 3-D float array pointer in a managed DataArray3d subclass. floatDataArray3d and
 * op_Implicit both route through the virtual @unmanaged. Dispose runs ihb before the base cleanup
 * on explicit disposal, and FloatDataArray3dClass forwards narrow to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class FloatDataArray3d : DataArray3d, IFloatDataArray3d {
   public new unsafe UnmanagedFloatDataArray3d* floatDataArray3d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedFloatDataArray3d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedFloatDataArray3d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// ihb runs only on explicit disposal, and the finally block guarantees base.Dispose(true)
   /// afterwards even on an exception. The false path calls only base.Dispose(false).
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            ihb();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedFloatDataArray3d* _unmanaged;
}


[Description("Provides methods pertaining to the FloatDataArray3d class.")]
public class FloatDataArray3dClass : IFloatDataArray3dClass {
   public new virtual FloatDataArray3d narrow(DataArray3d value) {
      return FloatDataArray3d.narrow(value);
   }
}


}
