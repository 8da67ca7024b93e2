using System.ComponentModel;
using System.Runtime.InteropServices;

namespace com.ixtevio
{
	[ClassInterface(ClassInterfaceType.None)]
	public partial class EarthModelClass : IEarthModelClass
	{
		#region Public Methods

		/// <summary>
		/// DescriptionAttribute is metadata read through reflection or by designers; it does not
		/// change what the call does.
		/// </summary>
		[Description("Return a list of all the galrinia_EarthModel " +
							 "objects associated with the given" +
							 "galrinia_Project object. An empty array " +
							 "(size = 0)  will be returned if " +
							 "there are none associated with the " +
							 "given galrinia_Project.\n" +
							 " @param project the provided project.\n" +
							 " @return array of EarthModel objects")]
		public virtual EarthModel[] getEarthModelsInProject(Project aProject)
		{
			// The empty-array result for a project with no earth models, and any handling of a
			// null project, come from EarthModel.getEarthModelsInProject; nothing is checked here.
			return EarthModel.getEarthModelsInProject(aProject);
		}

		[Description("Narrow an galrinia_Entity object to an galrinia_EarthModel " +
							 "object.\n@param entity the entity to be narrowed to an " +
							 "galrinia_EarthModel object.\n @param onlyAllowEarthModel a flag, " +
							 "telling if the user wants an exception to be thrown or not " +
							 "when the entity can't be narrowed to an galrinia_EarthModel " +
							 "object. For example: onlyAllowEarthModel = true ==> An " +
							 "exception will be thrown if the entity can't be narrowed to " +
							 "an galrinia_EarthModel object. onlyAllowEarthModel = false ==> " +
							 "An exception will not be thrown if the entity can't be " +
							 "narrowed to an galrinia_EarthModel object. A non-initialized " +
							 "galrinia_EarthModel object (i.e. isNil() = true) will be " +
							 "received.")]
		public virtual EarthModel narrowEntity(Entity entity) 
		{
			// Only the entity is passed, so what happens when it is not an earth model is decided
			// entirely inside EarthModel.narrowEntity.
			return EarthModel.narrowEntity(entity);
		}

		[Description("Narrow an galrinia_EntityArray object to an " +
							 "galrinia_EarthModelArray object.\n@param entityArray the entity " +
							 "array to be narrowed to an galrinia_EarthModelArray object.\n " +
							 "@param onlyAllowEarthModels a flag, telling if the user " +
							 "wants an exception to be thrown or not when entity " +
							 "types other than galrinia_EarthModel exist in the " +
							 "galrinia_EntityArray to be narrowed. For example: " +
							 "onlyAllowEarthModels = true ==> An exception will be " +
							 "thrown if there are entity types other than galrinia_EarthModel " +
							 "in the input galrinia_EntityArray. The size of the " +
							 "galrinia_EarthModelArray will be the same as " +
							 "the input array if the narrow call succeded. " +
							 "onlyAllowEarthModels = false ==> An exception " +
							 "will not be thrown if there are entity types other than " +
							 "galrinia_EarthModel in the input galrinia_EntityArray. " +
							 "The size of the galrinia_EarthModelArray will be less or " +
							 "equal than the input array.")]
		public virtual EarthModel[] narrowEntityArray(Entity[] entities) 
		{
			// Any filtering of entries that are not earth models, and so the length of the
			// returned array, is decided by EarthModel.narrowEntityArray.
			return EarthModel.narrowEntityArray(entities);
		}
		#endregion
	}
}
