/*
 * Wraps a native 3-D double array pointer in a managed DataArray3d subclass. doubleDataArray3d and
 * op_Implicit return through the virtual @unmanaged. Dispose performs its extra step ihc only when
 * disposing explicitly, and DoubleDataArray3dClass forwards narrow to the class's static narrow.
 */
namespace com.ixtevio {
using System.ComponentModel;
using System.Runtime.InteropServices;



[ClassInterface(ClassInterfaceType.None)]
public partial class DoubleDataArray3d : DataArray3d, IDoubleDataArray3d {
   public new unsafe UnmanagedDoubleDataArray3d* doubleDataArray3d() {
      return @unmanaged();
   }

   public new virtual unsafe UnmanagedDoubleDataArray3d* @unmanaged() {
      return _unmanaged;
   }

   public new unsafe UnmanagedDoubleDataArray3d* op_Implicit() {
      return @unmanaged();
   }

   /// <summary>
   /// The finally block makes base.Dispose(true) run even if ihc throws. The false branch leaves
   /// ihc out and calls only base.Dispose(false).
   /// </summary>
   protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
         try {
            ihc();
         }
         finally  {
            base.Dispose(true);
         }
      }
      else {
         base.Dispose(false);
      }
   }

   private unsafe UnmanagedDoubleDataArray3d* _unmanaged;
}


[Description("Provides methods pertaining to the DoubleDataArray3d class.")]
public class DoubleDataArray3dClass : IDoubleDataArray3dClass {
   public new virtual DoubleDataArray3d narrow(DataArray3d value) {
      return DoubleDataArray3d.narrow(value);
   }
}


}
