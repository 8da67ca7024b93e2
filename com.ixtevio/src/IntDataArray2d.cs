/*
 * Wraps a native 2-D int array pointer in a managed DataArray2d subclass. intDataArray2d and
 * op_Implicit both return via the virtual @unmanaged. Dispose releases through igt when disposing,
 * and IntDataArray2dClass forwards narrow to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class IntDataArray2d : DataArray2d, IIntDataArray2d {
   public new unsafe UnmanagedIntDataArray2d* intDataArray2d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedIntDataArray2d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedIntDataArray2d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// The try/finally runs base.Dispose(true) even if igt throws. When disposing is false, igt is
   /// skipped and only base.Dispose(false) runs.
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            igt();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedIntDataArray2d* _unmanaged;
}


[Description("Provides methods pertaining to the IntDataArray2d class.")]
public class IntDataArray2dClass : IIntDataArray2dClass {
   public new virtual IntDataArray2d narrow(DataArray2d value) {
      return IntDataArray2d.narrow(value);
   }
}


}
