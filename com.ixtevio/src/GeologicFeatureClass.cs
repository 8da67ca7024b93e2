/*
 * Exposes GeologicFeature's static narrowing operations as instance methods behind
 * IGeologicFeatureClass, for callers that hold an object rather than the type. Both methods keep
 * no state and forward their argument unchanged to the GeologicFeature static method of the same
 * name, so all type checks and error behaviour live there. Unlike the fault and earth-model
 * classes, it offers no project lookup or creation.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class GeologicFeatureClass : IGeologicFeatureClass
	{
		#region Public Methods
		
		/// <summary>
		/// The Description string is reflection metadata and does not alter the call.
		/// </summary>
		[Description("Narrow an galrinia_Entity object to an " +
							 "galrinia_GeologicFeature object.\n" +
							 "@param entity the entity to be narrowed to an " +
							 "galrinia_GeologicFeature object.\n" +
							 " @param onlyAllowGeologicFeature a flag, telling if the " +
							 "user wants an exception to be thrown or not when the entity " +
							 "can't be narrowed to an galrinia_GeologicFeature object. For " +
							 "example: onlyAllowGeologicFeature = true ==> An " +
							 "exception will be thrown if the entity can't be narrowed to " +
							 "an galrinia_GeologicFeature object. onlyAllowGeologicFeature = " +
							 "false ==> An exception will not be thrown if the entity " +
							 "can't be narrowed to an galrinia_GeologicFeature object. A " +
							 "non-initialized galrinia_GeologicFeature object (i.e. isNil() = " +
							 "true) will be received.")]
		public virtual GeologicFeature narrowEntity(Entity entity) 
		{
			// Only the entity is forwarded, so how an entity of another kind is handled is decided
			// by GeologicFeature.narrowEntity.
			return GeologicFeature.narrowEntity(entity);
		}

		[Description("Narrow an galrinia_EntityArray object to an " +
							 "galrinia_GeologicFeatureArray object.\n" +
							 "@param entityArray the entity " +
							 "array to be narrowed to an galrinia_GeologicFeatureArray " +
							 "object.\n @param onlyAllowGeologicFeatures a flag, telling " +
							 "if the user " +
							 "wants an exception to be thrown or not when entity " +
							 "types other than galrinia_GeologicFeature exist in the " +
							 "galrinia_EntityArray to be narrowed. For example: " +
							 "onlyAllowGeologicFeatures = true ==> An exception will be " +
							 "thrown if there are entity types other than galrinia_GeologicFeature " +
							 "in the input galrinia_EntityArray. The size of the " +
							 "galrinia_GeologicFeatureArray will be the same as " +
							 "the input array if the narrow call succeded. " +
							 "onlyAllowGeologicFeatures = false ==> An exception " +
							 "will not be thrown if there are entity types other than " +
							 "galrinia_GeologicFeature in the input galrinia_EntityArray. The " +
							 "size of the galrinia_GeologicFeatureArray will be less or " +
							 "equal than the input array.")]
		public virtual GeologicFeature[] narrowEntityArray(Entity[] entities) 
		{
			// Whether entries that are not geologic features are dropped or rejected, and so the
			// output length, comes from GeologicFeature.narrowEntityArray.
			return GeologicFeature.narrowEntityArray(entities);
		}
		#endregion
	}
}
