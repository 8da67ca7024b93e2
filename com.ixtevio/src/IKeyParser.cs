/*
 * Parses XML key strings into a Key supplied by the caller and reports success as a bool rather
 * than by exception. parseMatchingKey uses that one Key both as the filter going in and as the
 * result coming out, so its fields must be set to the wanted values, or left empty, before the
 * call.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Represents an IxteVio key parser.")]
public interface IKeyParser
{
	/// <summary>
	/// The Key is written into, not created, so the caller keeps ownership and can reuse one Key
	/// across many parses.
	/// </summary>
	[System.ComponentModel.Description("Parses the xml key string and assigns the results to the key out parameter.@param xmlKey the xml key string to be parsed.@param result Returns the values parsed from the xml key string.@return true if the key was successfully parsed, false if the key could not be parsed.")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	bool parseKey(string xmlKey, Key result);
	/// <summary>
	/// Example: with only store set, a key from any other store returns false, while the
	/// vendor-specific parts under the top-level element are never compared.
	/// </summary>
	[System.ComponentModel.Description("Parses the xml key string and assigns the results to the key parameterif the non-empty fields of the result argument match the correspondingelement attribute in the input xmlKey string. For example, if the storefield in the result argument is set to \"FooStore\" then false will bereturned if the store attribute in the xmlKey does not contain thevalue \"FooStore\". This matching rule applies to all of the key elementattribute values (version, store, type, entity, and project). The vendorspecific components do not need to match, only the top level key element attributes.@param xmlKey the xml key string to be parsed.@param result Specifies the key attribute values to be matched andreturns the values parsed from the xml key string.@return true if the key was successfully parsed, false if the key could notbe parsed or if any of the non-empty result fields did not match")]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	bool parseMatchingKey(string xmlKey, Key result);
}
}
