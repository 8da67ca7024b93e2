/*
 * An event that extends IEvent and carries the property names it concerns and the Entity that sent
 * it.
 */
namespace com.ixtevio {
	using System.ComponentModel;

	[Description("Provides methods to access data in a property event.")]
	public interface IPropertyEvent : IEvent {
		[Description("Returns the property names in this Property Event.")]
		string[] getPropertyNames();

		[Description("Returns the entity that sends this Property Event.")]
		Entity getSender();
	}
}
