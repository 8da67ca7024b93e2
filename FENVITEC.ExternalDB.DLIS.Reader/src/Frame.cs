/*
 * Represents a frame: splits its CHANNELS list into an optional index channel and data channels,
 * built once on first use, and gives index range, spacing and direction from the frame attributes
 * unless a caller sets overrides. Sentinel values mark "not yet set": NaN for spacing and
 * Double.MinValue or Double.MaxValue for the index limits, so an attribute is read only while its
 * sentinel is still in place. IndexValues is filled from outside; its lowest and highest values
 * are computed on demand and reset when IndexMin or IndexMax is set.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    [Serializable]
    public class Frame : FrameData
    {
        private Channel indexChannel;
        private List<Channel> channels;
        private String indexType;
		private double indexSpacing = double.NaN;

		private void checkChannels()
		{
			if (channels == null)
			{
				channels = new List<Channel>();
				// A non-empty INDEX-TYPE means the first CHANNELS entry is the index channel
				// rather than a data channel.
				bool needsIndex = !String.IsNullOrEmpty(IndexType);

				ValueList channelsList = componentObject.ValueList("CHANNELS");
				if (channelsList != null)
				{
					int i = 0;
					foreach (Object item in channelsList)
					{
						if (item is OBNAME)
						{
							ComponentObject channelObject = componentObject.LogicalFile.FindChannelObject((OBNAME)item);
							if (channelObject != null)
							{
								Channel channel = new Channel(channelObject, this);
								if (i == 0)
								{
									if (needsIndex)
										indexChannel = channel;
									else
										channels.Add(channel);
								}
								else
									channels.Add(channel);
							}
						}
						// The counter advances for every entry, so only the first entry can become
						// the index channel; if it is not an object name or doesn't resolve, no
						// index channel is set and no later entry takes its place.
						++i;
					}
				}

			}
		}

		private List<Object> indexValues = new List<Object>();
		private double lowestIndexValue = Double.MaxValue;
        private double highestIndexValue = Double.MinValue;
        private double indexMin = Double.MinValue;
        private double indexMax = Double.MaxValue;
        private String direction = "";

		/// <summary>
		/// A new GUID for each Frame instance, and channel identifiers are built from it.
		/// </summary>
		private String identifier = Guid.NewGuid().ToString();

		public Frame(ComponentObject componentObject)
			: base(componentObject)
		{

		}

		public IList<Object> GetIndexValues(ref RepresentationCode repCode)
		{
			return null;
		}

        public String Description
        {
            get { return componentObject.ValueAsString("DESCRIPTION"); }
        }

        public Channel IndexChannel
        {
            get 
			{
				checkChannels();
				return indexChannel; 
			}
        }

		public String IndexChannelAsString
		{
			get 
			{
				if (IndexChannel == null)
					return "";

				return IndexChannel.Name; 
			}
		}

        public IList<Channel> Channels
        {
			get
			{
				checkChannels();
				return channels;
			}
        }

        public int ChannelCount
        {
			get
			{
				checkChannels();
				return channels.Count;
			}
        }

        public String IndexType
        {
            get 
			{
				if ( indexType == null)
					indexType = componentObject.ValueAsString("INDEX-TYPE");

				return indexType;
			}
        }

		public String Direction
		{
			get 
			{
				// An empty string means "not read yet", so an empty DIRECTION attribute is read
				// again on every access.
				if ( direction == "" )
					direction = componentObject.ValueAsString("DIRECTION");
				return direction;
			}
			set { direction = value; }
		}

		public double Spacing
		{
			get
			{
				double result = indexSpacing;
				// Until the index fix-up sets it, the SPACING attribute is used; a 0 set by the
				// fix-up marks irregular spacing.
				if (double.IsNaN(result))
					result = componentObject.ValueAsDouble("SPACING");
				return result;
			}	
			set 
			{ 
				indexSpacing = value; }
		}

        public int Encrypted
        {
			get { return (componentObject.ValueAsInteger("ENCRYPTED")); }
        }

		public Double IndexMin
		{
			get
			{
				double result = indexMin;
				if (result == Double.MinValue)
					result = componentObject.ValueAsDouble("INDEX-MIN");
				// Caches the attribute value, so the file is read once unless INDEX-MIN itself
				// yields Double.MinValue.
				indexMin = result;
				return result;
			}
			set 
			{ 
				indexMin = value;
				// Resetting the lowest value makes LowestIndexValue rescan IndexValues on its next
				// read.
				lowestIndexValue = Double.MaxValue;
			}

		}

		public Double LowestIndexValue
		{
			get
			{
				// With empty IndexValues the scan finds nothing, Double.MaxValue is returned, and
				// the scan runs again on each read.
				if (lowestIndexValue == Double.MaxValue)
				{
					foreach (Object value in IndexValues)
					{
						if (Convert.ToDouble(value) < lowestIndexValue)
							lowestIndexValue = Convert.ToDouble(value);
					}
				}
				return lowestIndexValue;
			}
		}

		public Double IndexMax
		{
			get
			{
				double result = indexMax;
				if (result == Double.MaxValue)
					result = componentObject.ValueAsDouble("INDEX-MAX");
				indexMax = result;
				return result;
			}
			set 
			{ 
				indexMax = value;
				// Resetting the highest value makes HighestIndexValue rescan IndexValues on its
				// next read.
				highestIndexValue = Double.MinValue;
			}
		}

		public Double HighestIndexValue
		{
			get
			{
				if (highestIndexValue == Double.MinValue)
				{
					foreach (Object value in IndexValues)
					{
						if (Convert.ToDouble(value) > highestIndexValue)
							highestIndexValue = Convert.ToDouble(value);
					}
				}
				return highestIndexValue;
			}
		}

		public List<Object> IndexValues
		{
			get { return indexValues; }
			set { indexValues = value; }
		}

		public RepresentationCode IndexRepresentationCode
		{
			get
			{
				Channel channel = IndexChannel;
				if (channel != null)
					return channel.RepresentationCode;

				// Without an index channel, the rep code comes from the storage unit's index, and
				// FSINGL is the fallback when there is no index.
				ChannelIndexer _index = this.LogicalFile.StorageUnit.Index;
				if (_index != null)
					return _index.GetIndexRepCode(this);

				return RepresentationCode.FSINGL;
			}
		}

		public String Identifier
		{
			get 
            { 
                return identifier; 
            }
		}
    }
}
