/*
 * Exposes the entity's packed byte array as a list of nullable doubles and connects it to the
 * packed-data interface. The getter copies PACKEDDATA into 8-byte doubles with Buffer.BlockCopy
 * and returns null for entries that match the Callemex null test. The setter writes null as NaN
 * and swaps in a new byte array. The interface hands out the current PACKEDDATA, and its sync,
 * load and save members have empty bodies.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;

    using IKingdomPoco = GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity;

    internal partial class PointSetAttribute : ICallemexEntitiesWithPackedData
    {
        private IKingdomPoco _pocoEntity = new GARRALIN.Kingdom.POCO.KingdomPocoEntityBase();

        /// <summary>
        /// Creates a new <see cref="PointSetAttribute" /> object.
        /// </summary>
        public PointSetAttribute()
            : base()
        {
            this.InitializeICallemexEntitiesWithPackedData();
        }

        /// <summary>
        /// Gets the values (as packed data) as a <see cref="Collection{double}" />.
        /// Translates CALLEMEX null value to null.
        /// </summary>
        public Collection<double?> Values
        {
            get
            {
                // Each double takes 8 bytes, so the stored length must be a multiple of 8; for
                // example, 24 bytes give 3 values.
                var buffer = new double[this.PACKEDDATA.Count() / 8];
                Buffer.BlockCopy(this.PACKEDDATA, 0, buffer, 0, this.PACKEDDATA.Count());

                var list = new Collection<double?>();

                for (var index = 0; index < buffer.Count();  index++)
                {
                    // Entries that the Callemex null test matches come back as null.
                    if (buffer[index].IsCallemexNull())
                    {
                        list.Add(null);
                    }
                    else
                    {
                        list.Add(buffer[index]);
                    }
                }

                return list;
            }

            // Sets the values, i.e., it will create a PACKEDDATA array of (value.Count * sizeof(double)).
            set
            {
                // Three values need 3 × 8 = 24 bytes.
                var data = new byte[value.Count * 8];
                var buffer = new double[value.Count];

                for (int index = 0; index < buffer.Count(); index++)
                {
                    if (value[index].HasValue)
                    {
                        buffer[index] = (double)value[index];
                    }
                    else
                    {
                        // Missing values are stored as NaN.
                        buffer[index] = double.NaN;
                    }
                }

                Buffer.BlockCopy(buffer, 0, data, 0, data.Count());
                // This assignment goes through the tracked PACKEDDATA setter, which records the
                // original value and raises change notifications.
                this.PACKEDDATA = data;
            }
        }
        #region ICallemexEntitiesWithPackedData Members

        byte[] ICallemexEntitiesWithPackedData.GetPackedData()
        {
            return PACKEDDATA;
        }

        void ICallemexEntitiesWithPackedData.SyncData() 
        { 
        }

        bool ICallemexEntitiesWithPackedData.NeedToPack { get; set; }
        bool ICallemexEntitiesWithPackedData.NeedToLoad { get; set; }
        void ICallemexEntitiesWithPackedData.LoadFromPackedData()
        {
        }

        void ICallemexEntitiesWithPackedData.SaveToPackedData()
        {
        }
        #endregion
    }
}
