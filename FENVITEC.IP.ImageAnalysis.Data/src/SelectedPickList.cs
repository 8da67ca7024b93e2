/*
 * Keeps the list of picks currently selected in a pick set, and announces each change through the
 * shared event aggregator. Adding a surface also pulls in its related surfaces and any related bed
 * whose other boundary is already selected. Removing a surface drops every related bed.
 * BeginUpdate holds back the events until EndUpdate sends a single one. The members are hidden
 * with new rather than overridden, so calls made through a List<T> reference skip the cascades and
 * events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.Services;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	/// <summary>
	/// Provides a collection of PickBase objects to represent the set 
	/// of PickBase objects currently being worked on
	/// </summary>
	[Serializable]
	public class SelectedPickList<T> : List<T>
		where T : DataTypes.PickBase
	{
		public SelectedPickList(ImagePickSet pickSet)
		{
			this.pickSet = pickSet;
		}

		/// <summary>
		/// A related bed is added when the surface is its apparent aperture pick, or when the bed's
		/// other boundary pick is already selected. For example, selecting a bed's bottom surface
		/// while its top is selected adds the bed.
		/// </summary>
		private List<BedBase> checkBedsAdd(T item)
		{
			List<BedBase> extraItems = new List<BedBase>();
			SurfaceType surf;
			surf = item as SurfaceType;
			if (surf != null)
			{
				List<BedBase> beds = pickSet.RelatedBeds(surf);
				if (beds.Count > 0)
				{
					foreach (BedBase bed in beds)
					{
						if (!Contains(bed as T) && !extraItems.Contains(bed))
						{
							if (bed.ApparentAperturePick == surf.ID)
							{
								extraItems.Add(bed);
							}
							else if (bed.TopBoundary != surf.ID)
							{
								// The surface is not the bed's top boundary here, so the top
								// boundary pick must already be selected.
								PickBase bot = pickSet.FindDataTypeByID(bed.TopBoundary);
								if (bot != null)
								{
									if (Contains(bot as T))
									{
										extraItems.Add(bed);
									}
								}
							}
							else
							{
								// The surface is the bed's top boundary, so the bottom boundary
								// pick must already be selected.
								PickBase top = pickSet.FindDataTypeByID(bed.BottomBoundary);
								if (top != null)
								{
									if (Contains(top as T))
									{
										extraItems.Add(bed);
									}
								}
							}
						}
					}
				}
			}
			return extraItems;
		}

		private List<PickBase> getRelatedSurfaces(T item)
		{
			List<PickBase> surfaces = new List<PickBase>();
			SurfaceType surf;
			surf = item as SurfaceType;
			if (surf != null)
			{
				surfaces = pickSet.RelatedSurfaces(surf);
			}
			return surfaces;
		}

		/// <summary>
		/// This returns null, not an empty list, for items that are not surfaces, so callers test
		/// for null.
		/// </summary>
		private List<BedBase> checkBedsRemove(T item)
		{
			List<BedBase> bedItems = null;
			SurfaceType surf;
			surf = item as SurfaceType;
			if (surf != null)
			{
				bedItems = pickSet.RelatedBeds(surf);
			}
			return bedItems;
		}

		/// <summary>
		/// This is a single flag, not a counter. Nested Begin/End pairs resume events at the first
		/// EndUpdate.
		/// </summary>
		public void BeginUpdate()
		{
			this.updateInProgress = true;
		}

		public void EndUpdate()
		{
			this.updateInProgress = false;
			this.PublishSelectedChangedEvent();
		}

		public void EndUpdate(Object sender)
		{
			this.updateInProgress = false;
			this.PublishSelectedChangedEvent(sender);
		}

		new public void Add(T item)
		{
			if (!Contains(item))
			{
				base.Add(item);
				// The item is added first, then qualifying beds, then related surfaces that are
				// not yet selected. One event is sent at the end.
				List<BedBase> beds = checkBedsAdd(item);
				if (beds.Count > 0)
				{
					foreach (BedBase b in beds)
					{
						base.Add(b as T);
					}
				}
				List<PickBase> surfaces = getRelatedSurfaces(item);
				if (surfaces.Count > 0)
				{
					foreach (PickBase pb in surfaces)
					{
						// Related surfaces already selected are skipped, so none appears twice.
						if (!Contains(pb as T))
						{
							base.Add(pb as T);
						}
					}
				}
				this.PublishSelectedChangedEvent();
			}
		}

		/// <summary>
		/// No related picks are added and no event is sent here.
		/// </summary>
		new public void AddRange(IEnumerable<T> collection)
		{
			base.AddRange(collection);
		}

		new public void Clear()
		{
			base.Clear();
			this.PublishSelectedChangedEvent();
		}

		new public void Insert(int index, T item)
		{
			if (!Contains(item))
			{
				// Each bed goes in at the same index, and the item goes in last. The item
				// therefore ends up ahead of the beds, which appear in reverse order. Related
				// surfaces are not added here, unlike Add.
				List<BedBase> beds = checkBedsAdd(item);
				if (beds.Count > 0)
				{
					foreach (BedBase b in beds)
					{
						base.Insert(index, b as T);
					}
				}
				base.Insert(index, item);
				this.PublishSelectedChangedEvent();
			}
		}

		new public void InsertRange(int index, IEnumerable<T> collection)
		{
			base.InsertRange(index, collection);
			this.PublishSelectedChangedEvent();
		}

		new public bool Remove(T item)
		{
			bool removed = base.Remove(item);
			if (removed)
			{
				// Every selected bed related to the surface is removed, whatever the state of its
				// other boundary. Related surfaces stay selected.
				List<BedBase> beds = checkBedsRemove(item);
				if (beds != null)
				{
					foreach (BedBase b in beds)
					{
						if (Contains(b as T))
						{
							base.Remove(b as T);
						}
					}
				}
				this.PublishSelectedChangedEvent();
			}
			return removed;
		}

		new public int RemoveAll(Predicate<T> match)
		{
			// Beds related to the removed items are not removed here.
			int count = base.RemoveAll(match);
			if (count > 0)
			{
				this.PublishSelectedChangedEvent();
			}
			return count;
		}

		new public void RemoveAt(int index)
		{
			// The item is read first, because the index no longer refers to it after removal. The
			// event is sent even if no beds were removed.
			T pb = this[index];
			base.RemoveAt(index);
			List<BedBase> beds = checkBedsRemove(pb);
			if (beds != null)
			{
				foreach (BedBase b in beds)
				{
					if (Contains(b as T))
					{
						base.Remove(b as T);
					}
				}
			}
			this.PublishSelectedChangedEvent();
		}

		new public void RemoveRange(int index, int count)
		{
			base.RemoveRange(index, count);
			this.PublishSelectedChangedEvent();
		}

		new public void Reverse()
		{
			base.Reverse();
			// this is only a event worth being 
			// publised if there are actually items
			if (this.Count > 1)
			{
				this.PublishSelectedChangedEvent();
			}
		}

		new public void Reverse(int index, int count)
		{
			base.Reverse(index, count);
			// this is only a event worth being 
			// publised if there are actually items
			if (this.Count > 1)
			{
				this.PublishSelectedChangedEvent();
			}
		}

		new public void Sort()
		{
			base.Sort();
			this.PublishSelectedChangedEvent();
		}

		new public void Sort(IComparer<T> comparer)
		{
			base.Sort(comparer);
			this.PublishSelectedChangedEvent();
		}

		new public void Sort(Comparison<T> comparison)
		{
			base.Sort(comparison);
			this.PublishSelectedChangedEvent();
		}

		new public void Sort(int index, int count, IComparer<T> comparer)
		{
			base.Sort(index, count, comparer);
			this.PublishSelectedChangedEvent();
		}

		new public T this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				// Replacing an item sends an event but does not cascade to beds or surfaces.
				base[index] = value;
				this.PublishSelectedChangedEvent();
			}
		}

		private void PublishSelectedChangedEvent()
		{
			if (!updateInProgress)
			{
				// The aggregator is looked up from the service container on every publish.
				var events = ServiceContainer.Instance.GetService<IEventAggregator>();
				events.GetEvent<PickSetSelectedDataTypesChangedEvent>().Publish(new PickSetEventArgs(this.pickSet));
			}
		}

		private void PublishSelectedChangedEvent(Object sender)
		{
			if (!this.updateInProgress)
			{
				var events = ServiceContainer.Instance.GetService<IEventAggregator>();
				events.GetEvent<PickSetSelectedDataTypesChangedEvent>().Publish(new PickSetEventArgs(this.pickSet, sender));
			}
		}

		private bool updateInProgress;

		private ImagePickSet pickSet;
	}
}
