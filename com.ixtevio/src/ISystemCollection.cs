/*
 * Declares a narrowing search over coordinate systems. A context of CoordSystemParameter values
 * selects the matching systems, and refineContext adds parameters and reports how many remain.
 * getUniqueValues lists the values one parameter takes among the remaining systems, and getSystems
 * returns those systems.
 */
namespace com.ixtevio
{
	using System;
	using System.ComponentModel;
	
	[Description("A SystemCollection represents a collection of Systems which are each described by\nParameterSet.  The collection is defined as all Systems whose parameters match a given\ncontext (also a ParameterSet).  The collection may be refined by adding parameters to\nits context.\n<P>This interface is defined to make this workflow perform more efficiently than if we\nrebuilt the collection internally for every refinement of the context.</P>")]
	public interface ISystemCollection
	{

		#region Methods

		/// <summary>
		/// Use the returned count to decide whether the set is small enough for getSystems.
		/// </summary>
		[Description("Add the given parameters to the context.@return the number of systems remaining in the collection.")]
		Int32 refineContext(CoordSystemParameter[] contextParameters);
		/// <summary>
		/// The matching-system count comes back through the out parameter, while the unique values
		/// are the return value.
		/// </summary>
		[Description("Get a list of all the unique values for the given parameter name for those systems whichmatch the parameters given in the context.  A count of the number of qualifying systemsis also returned.")]
		CoordSystemParameter[] getUniqueValues(String name, out Int32 systemCount);
		[Description("Get all the systems matching the current context.  <strong>BE CAREFUL!</strong>If the context has no parameters in it, you will get ALL defined systems, whichcan be over 2000!  It is best to check and limit the number with the size attribute.")]
		CoordSystem[] getSystems();
		#endregion
	}
}
