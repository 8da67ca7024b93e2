/*
 * Wraps a native 3-D byte array pointer in a managed DataArray3d subclass. The three pointer
 * accessors all return whatever the virtual @unmanaged gives, and Dispose releases through igx.
 * ByteDataArray3dClass hands narrow straight to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class ByteDataArray3d : DataArray3d, IByteDataArray3d {
   public new unsafe UnmanagedByteDataArray3d* byteDataArray3d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedByteDataArray3d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedByteDataArray3d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// On explicit disposal, igx runs first, and the finally block still calls base.Dispose(true) if
   /// igx throws. The false path skips igx and runs only the base.
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            igx();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedByteDataArray3d* _unmanaged;
}


[Description("Provides methods pertaining to the ByteDataArray3d class.")]
public class ByteDataArray3dClass : IByteDataArray3dClass {
   public new virtual ByteDataArray3d narrow(DataArray3d value) {
      return ByteDataArray3d.narrow(value);
   }
}


}
