/*
 * Wraps a native galrinia_PolylineSetShape whose base is BaseShape rather than Entity, and exposes
 * it through typed accessors that reinterpret the inherited _unmanaged field. polylineSetShape()
 * and op_Implicit() both call the virtual unmanaged(), so one override redirects all of them.
 * Explicit disposal destroys the native shape before the base cleanup, while the finalizer path
 * only reaches the base. PolylineSetShapeClass offers a single narrowing call that forwards to
 * PolylineSetShape.
 */
namespace com.ixtevio
{
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    /// <summary>
    ///A shape representing a set of lines.
    ///
    ///The shapeType attribute returns the value PolylineSet.
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public partial class PolylineSetShape : BaseShape, IPolylineSetShape
    {
        
        /// <summary>
        ///Constant returned for the shapeType attribute.
        ///</summary>
        [Description("Constant returned for the shapeType attribute.")]
        public const string SHAPE_TYPE = "PolylineSet";

        /// <summary>
        /// Another route to the same pointer. It goes through the virtual unmanaged(), so it tracks
        /// any override.
        /// </summary>
        [Description("Returns the pointer to the (unmanaged) wrapped galrinia_PolylineSetShape object.")]
        public unsafe new galrinia_PolylineSetShape* polylineSetShape()
        {
            return this.unmanaged();
        }

        [Description("Returns the pointer to the (u" +
            "nmanaged) wrapped galrinia_PolylineSetShape object.")]
        public virtual unsafe new galrinia_PolylineSetShape* unmanaged()
        {
            // This is an unchecked cast of the stored pointer. It is valid only while _unmanaged
            // points at an galrinia_PolylineSetShape.
            return ((galrinia_PolylineSetShape*)(this._unmanaged));
        }
        
        [Description("Returns the pointer to the (u" +
            "nmanaged) wrapped galrinia_PolylineSetShape object.")]
        [System.Runtime.CompilerServices.SpecialName()]
        public unsafe galrinia_PolylineSetShape* op_Implicit()
        {
            return this.unmanaged();
        }

        /// <summary>
        /// destroyPolylineSetShape sits in the try so that base.Dispose(true) in the finally still
        /// runs if it throws. With disposing false, the native shape is left to whatever the base
        /// class does.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if ((disposing == true))
            {
                try
                {
                    destroyPolylineSetShape();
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
    
    /// <summary>
    /// Unlike the other wrapper helper classes, this one is not partial and has no array variant,
    /// so it provides narrowEntity alone.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class PolylineSetShapeClass : IPolylineSetShapeClass {
        /// <summary>
        /// Although the class wraps a BaseShape subtype, the input here is an Entity. It is
        /// forwarded unchanged to the static PolylineSetShape.narrowEntity, which decides how a
        /// non-matching entity is handled.
        /// </summary>
        [Description("Narrow an galrinia_Entity object to an galrinia_PolylineSetShape object.\n" +
            "@param entity the entity to be narrowed to an galrinia_PolylineSetShape object.\n" +
            " @param onlyAllowPolylineSetShape a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_PolylineSetShape object. For example: " +
            "onlyAllowPolylineSetShape = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_PolylineSetShape object. " +
            "onlyAllowPolylineSetShape = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_PolylineSetShape object. A non-initialized galrinia_PolylineSetShape object (i.e. isNil() = true) will be received.")]
        public virtual PolylineSetShape narrowEntity(Entity entity)
        {
            return PolylineSetShape.narrowEntity(entity);
        }
    }
}
