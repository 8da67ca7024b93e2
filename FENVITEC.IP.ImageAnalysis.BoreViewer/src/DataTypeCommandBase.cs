namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	using System;
	using System.Collections.Generic;
	using FENVITEC.IP.ImageAnalysis.Data;
	using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
	using FENVITEC.IP.ImageAnalysis.Events.Component_Events_And_Commands;
	using FENVITEC.Utils;
	using FENVITEC.IP.Services.Commands;
	using FENVITEC.IP.ImageAnalysis.BoreViewer.Commands;
	using FENVITEC.IP.ImageAnalysis.Events;
	using FENVITEC.IP.UI.Services;
	using PRIRORA.Common.EventAggregation.Utilities;

	public abstract class DataTypeCommandBase : TCommand
	{
		protected PickBase dataType;

		public DataTypeCommandBase(PickBase dataType)
		{
			this.dataType = dataType;
		}

		public override bool ExecutionAllowed()
		{
			// The base allows a command only while the pick is still in its set, looked up by ID.
			return dataType.PickSet.DataTypes.ContainsKey(dataType.ID);
		}

		public override void Execute()
		{
			// Execute and undo only announce that the pick changed; subclasses do the real work.
			dataType.PublishUpdatedEvent();
		}

		public override void Undo()
		{
			dataType.PublishUpdatedEvent();
		}
	}

	/// <summary>
	/// Manual add command
	/// </summary>
	public class AddDataTypeCommand : DataTypeCommandBase
	{
		private ImagePickSet pickSet;

		public AddDataTypeCommand(ImagePickSet pickSet, PickBase dataType)
			: base(dataType)
		{
			this.pickSet = pickSet;
		}

		public override string ExecuteDescription
		{
			get
			{
				return "Add " + dataType.TypeAsString();
			}
		}

		public override string UndoDescription
		{
			get
			{
				return "Remove " + dataType.TypeAsString();
			}
		}

		public override void Execute()
		{
			// Repeating execute for an ID already in the set does nothing, so redo cannot add it
			// twice.
			if (!pickSet.DataTypes.ContainsKey(dataType.ID))
			{
				pickSet.DataTypes.Add(dataType.ID, dataType);
				//if I add a pick it means I need to select it.   I also have to account for the "context menu"
				//where a user can right-click to create a new pick - so since I will use this command to do it
				//it still highlights appropriately.  Kind of a "cosmetic" thing, possibly not critical
				pickSet.SelectedDataTypes.Add( dataType );
				
			}
		}

		public override void Undo()
		{
			if (pickSet.DataTypes.ContainsKey(dataType.ID))
			{
				pickSet.DataTypes.Remove(dataType.ID);
				//In the edge case where the command is 'undone' and the pick was selected the right way
				//to do it is to remove it from the pickset selected picks too!  This was causing an
				//exception before.
				if ( pickSet.SelectedDataTypes.Contains( dataType ) )
				{
					pickSet.SelectedDataTypes.Remove( dataType );
				}
			}
		}

		public override bool ExecutionAllowed()
		{
			// Adding is always allowed; the base check would refuse because the pick is not in the
			// set yet.
			return true;
		}
	}
}
