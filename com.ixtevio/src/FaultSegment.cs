using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
    [ClassInterface(ClassInterfaceType.None)]

    public partial class FaultSegment : IFaultSegment, IDisposable {

        /** pointer to the underlying c++ fault segment */
        unsafe private galrinia_FaultSegment* _unmanaged;


        /** Constant for the fault segmemnt AXIS NAME KIND attribute (i.e. 'AxisName'). */
        [DescriptionAttribute("Constant for the fault segmemnt AXIS NAME KIND attribute (i.e. 'AxisName').")]public const string AXIS_NAME_KIND = "AxisName";

        /** Constant for the fault segmemnt AXIS INDEX KIND attribute (i.e. 'AxisIndex'). */
        [DescriptionAttribute("Constant for the fault segmemnt AXIS INDEX KIND attribute (i.e. 'AxisIndex').")]public const string AXIS_INDEX_KIND = "AxisIndex";

        /** Default destructor.
         */
        [DescriptionAttribute("Default destructor.")]unsafe private void FaultSegment_Dtor() {
            // This local copy shadows the field of the same name. The native call uses the value
            // read at entry.
            galrinia_FaultSegment* _unmanaged = this._unmanaged;
            if ( _unmanaged != null ) {
                // When no native object is wrapped, this is a no-op. The 1U argument is passed to
                // the native call as is.
                NativeMethods.galrinia_FaultSegment_vectoroff_vcall(_unmanaged, 1U);
                this._unmanaged = null;
            }
        }

        public virtual unsafe PolylineData polyline {
            get {
                // The segment pointer is reinterpreted as galrinia_PolylineData*. Every read creates a
                // new managed wrapper over the same native object.
                return new PolylineData((galrinia_PolylineData*)this.@unmanaged());
            }
            set {
                NativeMethods.AssignPolylineData((galrinia_PolylineData*)this.@unmanaged(), value.unmanaged());
            }
        }

        /** Returns the pointer to the (unmanaged) wrapped galrinia_FaultSegment object. */
        [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_FaultSegment object.")]public unsafe galrinia_FaultSegment* faultSegment() {
            return this.@unmanaged();
        }


        /** Returns the pointer to the (unmanaged) wrapped galrinia_FaultSegment object. */
        [DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_FaultSegment object.")]public virtual unsafe galrinia_FaultSegment* @unmanaged() {
            return this._unmanaged;
        }

        [SpecialName()][DescriptionAttribute("Returns the pointer to the (unmanaged) wrapped galrinia_FaultSegment object.")]public unsafe galrinia_FaultSegment* op_Implicit() {
            return this.@unmanaged();
        }

        /// <summary>
        /// Native release happens only on the Dispose(true) path.
        /// </summary>
        protected virtual void Dispose(Boolean isDisposing){
if (isDisposing){
 FaultSegment_Dtor();
}
}
public void Dispose(){
Dispose(true);
System.GC.SuppressFinalize(this);
}
}
}
