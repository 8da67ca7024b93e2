/*
 * Declares an IEvent that carries a mouse button state, a cursor coordinate and a set of axis
 * labels, each with its own getter and setter.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace com.ixtevio
{
	#region Interface: IPointOfInterestEvent

	[Description("Provides methods to access data in a point of interest event.")]
	public interface IPointOfInterestEvent : IEvent
	{
		[Description("Returns the mouse button pressed struct in this Point of Interest Event.")]
		MouseButtonPressed getMouseButtonPressed();

		[Description("Returns the coordinate of the cursor in this Point of Interest Event.")]
		Coordinate getCursorLocation();

		[Description("Returns the axis labels in this Point of Interest Event.")]
		string[] getAxisLabels();

		[Description("Sets the mouse button pressed structure in this Point of Interest Event.")]
		void setCursorLocation(Coordinate cursorLocation);

		/// <summary>
		/// The parameter is typed System.ValueType, so the MouseButtonPressed struct is passed
		/// boxed. getMouseButtonPressed, by contrast, returns the typed struct.
		/// </summary>
		[Description("Sets the coordinate of the cursor in this Point of Interest Event.")]
		void setMouseButtonPressed(System.ValueType mouseButtonPressed);

		[Description("Sets the axis labels in this Point of Interest Event.")]
		void setAxisLabels(string[] axisLabels);
	}

	#endregion
}
