/*
 * Holds the parts of a data key, type, store, project, entity and table, as strings. Each part has
 * a setter and a getter overloaded under one name: passing a string sets it, calling with no
 * argument reads it. getXML joins the parts into one XML string, the form that key parsing and
 * filtering take as input.
 */
namespace com.ixtevio
{
[System.ComponentModel.Description("Represents an IxteVio data key.")]
public interface IKey
{
	[System.ComponentModel.Description("Sets the store type attribute.")]
		void type(string newType);
	[System.ComponentModel.Description("Returns the value of the type attribute.")]
string type();
	[System.ComponentModel.Description("Sets the store attribute.")]
		void store(string newStore);
	[System.ComponentModel.Description("Returns the value of the store attribute.")]
string store();
	[System.ComponentModel.Description("Sets the project attribute.")]
		void project(string newProject);
	[System.ComponentModel.Description("Returns the value of the project attribute.")]
string project();
	[System.ComponentModel.Description("Sets the entity attribute.")]
		void entity(string newEntity);
	[System.ComponentModel.Description("Returns the value of the entity attribute.")]
string entity();
	[System.ComponentModel.Description("Sets the table name.")]
		void table(string newTable);
	[System.ComponentModel.Description("Returns the name of the table this key is for.")]
string table();
	[System.ComponentModel.Description("Returns an XML representation of the key.")]
string getXML();
}
}
