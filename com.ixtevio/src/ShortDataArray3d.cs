/*
 * Wraps a native 3-D short array pointer in a managed DataArray3d subclass. shortDataArray3d and
 * op_Implicit both return through the virtual @unmanaged. Dispose runs igz on explicit disposal,
 * and ShortDataArray3dClass forwards narrow to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class ShortDataArray3d : DataArray3d, IShortDataArray3d {
   public new unsafe UnmanagedShortDataArray3d* shortDataArray3d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedShortDataArray3d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedShortDataArray3d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// With disposing true, igz runs and the finally block still calls base.Dispose(true) if it
   /// throws. With false, only base.Dispose(false) runs.
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            igz();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedShortDataArray3d* _unmanaged;
}


[Description("Provides methods pertaining to the ShortDataArray3d class.")]
public class ShortDataArray3dClass : IShortDataArray3dClass {
   public new virtual ShortDataArray3d narrow(DataArray3d value) {
      return ShortDataArray3d.narrow(value);
   }
}


}
