/*
 * Wraps a native 3-D unsigned-byte array pointer in a managed DataArray3d subclass.
 * uByteDataArray3d and op_Implicit defer to the virtual @unmanaged. Dispose adds igy on explicit
 * disposal, and UByteDataArray3dClass forwards narrow to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class UByteDataArray3d : DataArray3d, IUByteDataArray3d {
   public new unsafe UnmanagedUByteDataArray3d* uByteDataArray3d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedUByteDataArray3d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedUByteDataArray3d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// igy runs only on the disposing path, and the finally block guarantees base.Dispose(true) even
   /// if igy throws. The false branch calls only base.Dispose(false).
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            igy();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedUByteDataArray3d* _unmanaged;
}


[Description("Provides methods pertaining to the UByteDataArray3d class.")]
public class UByteDataArray3dClass : IUByteDataArray3dClass {
   public new virtual UByteDataArray3d narrow(DataArray3d value) {
      return UByteDataArray3d.narrow(value);
   }
}


}
