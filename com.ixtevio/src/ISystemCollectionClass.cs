/*
 * Declares the starting point for a SystemCollection, built from an initial context that later
 * refineContext calls can narrow.
 */
namespace com.ixtevio
{
	using System.ComponentModel;
	
	[Description("Provides methods pertaining to the SystemCollection class.")]
	public interface ISystemCollectionClass
	{

		#region Methods

		[Description("Return a SystemCollection with the given initial context.@param context parameters for the search@return a collection of systems with parameters equal to those in the context.")]
		SystemCollection getSystemCollection(CoordSystemParameter[] collectionContext);

		#endregion
	}
}
