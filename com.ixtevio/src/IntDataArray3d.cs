/*
 * Wraps a native 3-D int array pointer in a managed DataArray3d subclass. All three accessors
 * resolve through the virtual @unmanaged. Dispose adds iha on explicit disposal, and
 * IntDataArray3dClass forwards narrow to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class IntDataArray3d : DataArray3d, IIntDataArray3d {
   public new unsafe UnmanagedIntDataArray3d* intDataArray3d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedIntDataArray3d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedIntDataArray3d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// iha runs only when disposing is true. The finally block makes base.Dispose(true) run even if
   /// iha throws, and the false path goes straight to base.Dispose(false).
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            iha();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedIntDataArray3d* _unmanaged;
}


[Description("Provides methods pertaining to the IntDataArray3d class.")]
public class IntDataArray3dClass : IIntDataArray3dClass {
   public new virtual IntDataArray3d narrow(DataArray3d value) {
      return IntDataArray3d.narrow(value);
   }
}


}
