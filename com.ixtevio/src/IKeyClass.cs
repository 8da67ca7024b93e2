/*
 * Filters key strings against a pattern Key whose non-empty fields act as conditions.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Provides methods pertaining to the Key class.")]
public interface IKeyClass
{
	/// <summary>
	/// Empty fields in match are ignored; a match with only store and project set keeps just keys
	/// having both values, and keys that cannot be parsed are left out of the result.
	/// </summary>
	[System.ComponentModel.Description("Convenience method for removing key strings from an array of key strings\nbased on matching the type, store, project, and/or entity fields.@param keys an array of data key strings to be filtered@param match A key that has its type, store, project, and/or entity fields setto the values that the filter is to match on. More than one of the fields may be set.Only keys that match all of the non-zero length fields in the match key will be returned.@return the subset of the input keys that can be parsed and have a type, store, project,and/or entity type that matches the values from the input Key.")]
string[] filterKeys(string[] keys, Key match);
}
}
