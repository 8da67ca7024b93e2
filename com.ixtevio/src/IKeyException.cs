/*
 * Pairs a data key string that could not become an object with the text saying why.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Contains information about a dataKey that cannot be converted to an object.")]
public interface IKeyException
{
	[System.ComponentModel.Description("The reason for the exception.")]
string reason{get;set;}

	[System.ComponentModel.Description("The data key causing the exception.")]
string dataKey{get;set;}

}
}
