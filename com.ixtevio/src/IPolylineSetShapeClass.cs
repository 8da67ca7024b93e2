/*
 * Declares class-level narrowing of a generic Entity to a PolylineSetShape. This is the only
 * operation the interface declares.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPolylineSetShapeClass

	public interface IPolylineSetShapeClass
	{
		/// <summary>
		/// Check isNil on the result before using it, because a narrow that fails without an
		/// exception returns an uninitialized object rather than throwing.
		/// </summary>
		[Description("Narrow an galrinia_Entity object to an galrinia_PolylineSetShape object.\n@param entity the entity to be narrowed to an galrinia_PolylineSetShape object.\n @param onlyAllowPolylineSetShape a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_PolylineSetShape object. For example: onlyAllowPolylineSetShape = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_PolylineSetShape object. onlyAllowPolylineSetShape = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_PolylineSetShape object. A non-initialized galrinia_PolylineSetShape object (i.e. isNil() = true) will be received.")]
		PolylineSetShape narrowEntity(Entity entity);
	}

	#endregion
}
