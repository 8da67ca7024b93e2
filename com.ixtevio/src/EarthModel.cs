/*
 * Wraps a native galrinia_EarthModel held in the inherited _unmanaged field and hands it out as a
 * typed pointer. The three accessors all end in the virtual unmanaged(), so a subclass override
 * changes what each returns. Dispose frees the native model only when disposing explicitly, and it
 * passes control to the base class on both paths.
 */
namespace com.ixtevio
{
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    public partial class EarthModel : Entity, IEarthModel
    {
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_EarthModel object.")]
        public unsafe new galrinia_EarthModel* earthModel()
        {
            return this.unmanaged();
        }
        
        [Description("Returns the pointer to the (u" +
            "nmanaged) wrapped galrinia_EarthModel object.")]
        public virtual unsafe new galrinia_EarthModel* unmanaged()
        {
            // The cast is unchecked. It is valid only while _unmanaged points at an
            // galrinia_EarthModel.
            return ((galrinia_EarthModel*)(this._unmanaged));
        }
        
        [Description("Returns the pointer to the (u" +
            "nmanaged) wrapped galrinia_EarthModel object.")]
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe galrinia_EarthModel* op_Implicit()
        {
            return this.unmanaged();
        }
        
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the finalizer path (disposing false), destroyEarthModel is skipped and only the
            // base cleanup runs. The finally lets base.Dispose(true) run even when
            // destroyEarthModel throws.
            if ((disposing == true))
            {
                try
                {
                    destroyEarthModel();
                }
                finally
                {
                    base.Dispose(true);
                };
            }
            else
            {
                base.Dispose(false);
            };
        }
    }
}
