/*
 * Contract for a configurable query: callers set a result limit, named parameters and the project
 * set to query, call execute, then check isResultAvailable and read getCount. Configuration
 * belongs before execute, since execute is the step that runs the query.
 */
namespace com.ixtevio {
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	[Description("Interface to be implemented by query classes.")]
	public interface IQuery  {
		[Description("Returns the current limit of the maximum number of results to be returned.\n A limit of zero (default) indicates no limit.")]
		int getLimit();

		/// <summary>
		/// Worked case: setLimit(0) and the default both mean unbounded, while setLimit(50) caps
		/// the results at 50.
		/// </summary>
		[Description("Sets a constraint of the maximum number of results to be returned by the query.\nA limit of zero indicates no limit.\n @param limit the maximum number of results to be returned.")]
		void setLimit(int limit);

		/// <summary>
		/// Adding the name depth twice keeps only the second value; parameters matter only when the
		/// query string refers to them.
		/// </summary>
		[Description("Adds a parameter and its associated value to be used when issue queries if parameters are used in the query string.\nIf a parameter already exists with the specified name its value will be replaced by the new value.\n @param name the name of the parameter to be added.\n @param value the value of the parameter to be added.")]
		void addParameterString(string name, string value);

		/// <summary>
		/// Same replace-on-duplicate rule, with a StringPair as the value.
		/// </summary>
		[Description("Adds a parameter and its associated value to be used when issue queries if parameters are used in the query string.\nIf a parameter already exists with the specified name its value will be replaced by the new value.\n @param name the name of the parameter to be added.\n @param value the value of the parameter to be added.")]
		void addParameterStringPair(string name, StringPair value);

		[Description("Returns the ProjectSet used when issue queries.")]
		ProjectSet getProjectSet();

		/// <summary>
		/// The last call wins, so a query targets one project set at a time.
		/// </summary>
		[Description("Sets the ProjectSet to used as a QueryManager to be issue queries against. It will replace an already existing projectSet.\n @param projectSet the projectSet to be queried against.")]
		void setProjectSet(ProjectSet projectSet);

		[Description("Returna true if result is available. To be implemented by derived classes.")]
		[return: MarshalAs(UnmanagedType.U1)]
		bool isResultAvailable();

		[Description("Executes the query. To be implemented by derived classes.")]
		void execute();

		/// <summary>
		/// The count is an int, so it is bounded by Int32.
		/// </summary>
		[Description("Returns the result of a count query.")]
		int getCount();

		[Description("Returns the queryString to be used when issue queries.\nThe result of isCountQueryFlag() makes the query string to be either a count or an entity query string.")]
		string getQueryString();
	}
}
