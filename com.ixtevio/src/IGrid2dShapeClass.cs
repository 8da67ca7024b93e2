/*
 * Declares the class-level contract for narrowing a general Entity to a Grid2dShape, kept apart
 * from the shape instances themselves. Its one method takes only the entity and returns a
 * Grid2dShape, so shape-specific members are reached through that result.
 */
namespace com.ixtevio
{
public interface IGrid2dShapeClass
{
	[System.ComponentModel.Description("Narrow an galrinia_Entity object to an galrinia_Grid2dShape object.\n@param entity the entity to be narrowed to an galrinia_Grid2dShape object.\n @param onlyAllowGrid2dShape a flag, telling if the user wants an exception to be thrown or not when the entity can't be narrowed to an galrinia_Grid2dShape object. For example: onlyAllowGrid2dShape = true ==> An exception will be thrown if the entity can't be narrowed to an galrinia_Grid2dShape object. onlyAllowGrid2dShape = false ==> An exception will not be thrown if the entity can't be narrowed to an galrinia_Grid2dShape object. A non-initialized galrinia_Grid2dShape object (i.e. isNil = true) will be received.")]
Grid2dShape narrowEntity(Entity entity);
}
}
