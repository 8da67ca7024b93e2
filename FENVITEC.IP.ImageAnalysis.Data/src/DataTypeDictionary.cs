/*
 * Stores a pick set's picks by GUID and keeps side effects in step with edits. Each added pick is
 * pointed back at the owning ImagePickSet, beds are mirrored into a cache, and zones are
 * regenerated when beds change. Add, delete and changed events go out through the event
 * aggregator. BeginUpdate suppresses these side effects during bulk work; EndUpdate clears the
 * flag, publishes one changed event, and regenerates zones once if any bed changed meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.ImageAnalysis.Data
{
	[Serializable]
	public class DataTypeDictionary : Dictionary<Guid, PickBase>
	{
		private ImagePickSet pickSet;
		private static string pickSetSerializationName = "PickSet";
		private bool updateInProgress = false;
		private bool bedsUpdated = false;
		/// <summary>
		/// Holds the entries whose values are BedBase, under the same keys; Add, Remove, Clear and
		/// OnDeserialization keep it matched to the dictionary.
		/// </summary>
		private Dictionary<Guid, BedBase> bedCache = new Dictionary<Guid, BedBase>();

		protected DataTypeDictionary(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Field initializers still run in this constructor, so bedCache exists here, but it
			// stays empty until OnDeserialization.
			this.pickSet = info.GetValue(DataTypeDictionary.pickSetSerializationName, typeof(ImagePickSet)) as ImagePickSet;
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(DataTypeDictionary.pickSetSerializationName, this.pickSet);
		}

		public override void OnDeserialization(object sender)
		{
			// The base dictionary fills its entries only in its own OnDeserialization, so the bed
			// cache can be rebuilt only after this call.
			base.OnDeserialization(sender);
			bedCache.Clear();
			foreach (KeyValuePair<Guid, PickBase> v in this)
			{
				BedBase bed = v.Value as BedBase;
				if (bed != null)
					bedCache.Add(v.Key, bed);
			}
		}

		public DataTypeDictionary(ImagePickSet pickSet)
		{
			this.pickSet = pickSet;
		}

		/// <summary>
		/// This hides the base Add, so a caller holding a plain Dictionary reference skips the
		/// pick-set stamping, caching and events.
		/// </summary>
		new public void Add(Guid key, PickBase value)
		{
			base.Add(key, value);
			value.PickSet = pickSet;

			BedBase bed = value as BedBase;
			if (bed != null)
			{
				bedCache.Add(key, bed);
				// While an update is open, zone regeneration is deferred through bedsUpdated to
				// the next PublishChangedEvent.
				if (!this.updateInProgress)
					pickSet.GenerateZones(false);
				else
					bedsUpdated = true;
			}
			if (!this.updateInProgress)
			{
				IEventAggregator eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
				eventAggregator.GetEvent<PickSetItemAddedEvent>().Publish(new PickSetItemArgs(this.pickSet, value));
			}
		}

		new public bool Remove(Guid key)
		{
			// grab the item before we remove it to Publish the event
			PickBase itemToRemove = null;
			if (this.ContainsKey(key))
				itemToRemove = this[key];

			bool result = base.Remove(key);

			if (itemToRemove != null)
			{
				if (result)
				{
					if (bedCache.ContainsKey(key))
					{
						bedCache.Remove(key);
						if (!this.updateInProgress)
							pickSet.GenerateZones(false);
						else
							bedsUpdated = true;
					}
					if (!this.updateInProgress)
					{
						IEventAggregator eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
						eventAggregator.GetEvent<PickSetItemDeletedEvent>().Publish(new PickSetItemArgs(this.pickSet, itemToRemove));
					}
				}
			}
			return result;
		}

		public void ClearMeanDips()
		{
			// Keys are collected first because removing from a Dictionary while enumerating it
			// throws.
			List<KeyValuePair<Guid, PickBase>> itemsToRemove = new List<KeyValuePair<Guid, PickBase>>();
			foreach (KeyValuePair<Guid, PickBase> v in this)
			{
				if (v.Value.Type == DataTypes.DataTypes.MeanDip)
					itemsToRemove.Add(v);
			}
			foreach (KeyValuePair<Guid, PickBase> v in itemsToRemove)
			{
				this.Remove(v.Key);
			}
		}

		public void Clear()
		{
			List<KeyValuePair<Guid, PickBase>> itemsToRemove = new List<KeyValuePair<Guid, PickBase>>();
			foreach (KeyValuePair<Guid, PickBase> v in this)
			{
				itemsToRemove.Add(v);
			}
			// Zones are torn down before the entries vanish, then rebuilt on the now empty set
			// after the changed event.
			this.pickSet.TearDownZones();
			base.Clear();
			this.bedCache.Clear();
			this.PublishChangedEvent();
			this.pickSet.GenerateZones(false);			
		}

		public void BeginUpdate()
		{
			updateInProgress = true;
		}

		public void EndUpdate()
		{
			// The flag is cleared first; otherwise PublishChangedEvent would see an update in
			// progress and publish nothing.
			this.EndUpdateButDontRaiseEvents();
			this.PublishChangedEvent();
		}

		/// <summary>
		/// bedsUpdated is left as it is, so any deferred zone regeneration waits for a later
		/// PublishChangedEvent.
		/// </summary>
		public void EndUpdateButDontRaiseEvents()
		{
			this.updateInProgress = false;
		}

		public void EndUpdate(object sender)
		{
			this.EndUpdateButDontRaiseEvents();
			this.PublishChangedEvent(sender);
		}

		private void PublishChangedEvent()
		{
			this.PublishChangedEvent(null);
		}
		private void PublishChangedEvent(object sender)
		{
			if (!this.updateInProgress)
			{
				IEventAggregator eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
				eventAggregator.GetEvent<PickSetChangedEvent>().Publish(new PickSetEventArgs(this.pickSet, sender));
				if (bedsUpdated)
					pickSet.GenerateZones(false);
				bedsUpdated = false;
			}
		}

		public bool UpdateInProgress
		{
			get
			{
				return this.updateInProgress;
			}
		}

		public Dictionary<Guid, BedBase> BedCache
		{
			get
			{
				return bedCache;
			}
		}
	}
}
