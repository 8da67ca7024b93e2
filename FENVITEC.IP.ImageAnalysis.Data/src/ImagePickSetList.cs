/*
 * Holds pick sets in a Collection whose insert, remove and clear overrides publish
 * PickSetAddedEvent or PickSetRemovedEvent. The event aggregator for this comes from the service
 * container.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	[Serializable]
	public class ImagePickSetList : Collection<IImagePickSet>
	{
		protected override void InsertItem(
			int index,
			IImagePickSet pickset)
		{
			base.InsertItem(index, pickset);
			
			// A null entry is still stored but announces nothing.
			if( pickset != null )
			{
				IEventAggregator eventAggr = ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
                eventAggr.GetEvent<PickSetAddedEvent>().Publish(new PickSetEventArgs(pickset));
			}
		}

		protected override void RemoveItem(
			int index)
		{
			// Read before removal, since afterwards this index holds another item or is out of
			// range.
			IImagePickSet pickset = this.Items[index];
			
			base.RemoveItem(index);

			if( pickset != null )
			{
				IEventAggregator eventAggr = ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
                eventAggr.GetEvent<PickSetRemovedEvent>().Publish(new PickSetEventArgs(pickset));
			}
		}
		
		protected override void ClearItems()
		{
			// Copied first because base.ClearItems empties the list, then a removed event goes out
			// for each former entry.
			List<IImagePickSet> picksets = new List<IImagePickSet>();
			foreach(IImagePickSet pickset in this)
			{
				picksets.Add(pickset);
			}

			base.ClearItems();

            foreach (IImagePickSet pickset in picksets)
			{
				IEventAggregator eventAggr = ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>();
                eventAggr.GetEvent<PickSetRemovedEvent>().Publish(new PickSetEventArgs(pickset));
			}
		}
	}
}
