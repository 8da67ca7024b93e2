/*
 * Keeps the tools loaded on a well and announces each change through the event aggregator from the
 * shared service container: inserts publish ImageToolAddedEvent, while removals and clears publish
 * ImageToolRemovedEvent. Each event is raised only after the base collection has changed, so a
 * subscriber reading the list already sees the new state. Null entries can be stored but are not
 * announced on insert or single removal.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    /// <summary>
    /// Represents the list of image tools loaded on to the well.
    /// </summary>
    [Serializable]
    public class ImageToolList : Collection<ITool>
    {
        protected override void InsertItem(int index, ITool tool)
        {
            base.InsertItem(index, tool);
            if (tool != null)
                ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<ImageToolAddedEvent>().Publish(new ImageToolEventArgs(tool));
        }

        protected override void RemoveItem(int index)
        {
            ITool o = Items[index];
            base.RemoveItem(index);
            if (o != null)
                ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<ImageToolRemovedEvent>().Publish(new ImageToolEventArgs(o));
        }

        protected override void ClearItems()
        {
            // Items are copied out first because the base clear empties the list. One removed
            // event is then published for each copied entry.
            List<ITool> toBeRemoved = new List<ITool>();
            foreach (var item in this)
            {
                toBeRemoved.Add(item);
            }
            
            base.ClearItems();
            foreach (var item in toBeRemoved)
            {
                ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<ImageToolRemovedEvent>().Publish(new ImageToolEventArgs(item));
            }
        }
    }
}
