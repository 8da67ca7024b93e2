using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.WellSettings.Persistance;

namespace FENVITEC.IP.WellSettings
{
    /// <summary>Settings that a screen keeps for each well.</summary>
    public interface IWellSettings
    {
        void LoadValues(IPersistableReader reader);

        void SaveValues(IPersistableWriter writer);
    }

    /// <summary>Hands out one settings object of each class for each open well.</summary>
    public interface IWellSettingsContainer
    {
        /// <summary>The well's settings of class T: the one handed out before, else one loaded from the well.</summary>
        T RetrieveOrLoad<T>(IWell well) where T : IWellSettings, new();
    }

    /// <summary>
    /// Keeps each settings object in the well's attributes, one attribute per buffer, named
    /// "PersistanceId.buffer name" and holding the buffer in base 64. The objects handed out are
    /// written back to the attributes as the well is saved, and let go when it closes.
    /// </summary>
    public class WellSettingsContainer : IWellSettingsContainer
    {
        private readonly Dictionary<IWell, Dictionary<Type, IWellSettings>> settings = new Dictionary<IWell, Dictionary<Type, IWellSettings>>();

        public WellSettingsContainer()
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            if (aggregator == null)
                return;
            aggregator.GetEvent<WellSavingEvent>().Subscribe(e => Store(e.Well));
            aggregator.GetEvent<WellClosingEvent>().Subscribe(e =>
            {
                lock (settings)
                    settings.Remove(e.Well);
            });
        }

        public T RetrieveOrLoad<T>(IWell well) where T : IWellSettings, new()
        {
            lock (settings)
            {
                Dictionary<Type, IWellSettings> ofWell;
                if (!settings.TryGetValue(well, out ofWell))
                    settings[well] = ofWell = new Dictionary<Type, IWellSettings>();
                IWellSettings found;
                if (!ofWell.TryGetValue(typeof(T), out found))
                {
                    found = new T();
                    found.LoadValues(new Attributes(well, typeof(T)));
                    ofWell[typeof(T)] = found;
                }
                return (T)found;
            }
        }

        /// <summary>Writes the well's settings objects into its attributes.</summary>
        public void Store(IWell well)
        {
            lock (settings)
            {
                Dictionary<Type, IWellSettings> ofWell;
                if (settings.TryGetValue(well, out ofWell))
                {
                    foreach (var item in ofWell)
                        item.Value.SaveValues(new Attributes(well, item.Key));
                }
            }
        }

        private class Attributes : IPersistableReader, IPersistableWriter
        {
            private readonly IWell well;
            private readonly string prefix;

            public Attributes(IWell well, Type type)
            {
                this.well = well;
                var id = (PersistanceIdAttribute)Attribute.GetCustomAttribute(type, typeof(PersistanceIdAttribute));
                prefix = (id != null ? id.Id : type.FullName) + ".";
            }

            public byte[] ReadBuffer(string name)
            {
                string value = well.get_WellAttribute(prefix + name);
                return string.IsNullOrEmpty(value) ? new byte[0] : Convert.FromBase64String(value);
            }

            public void Write(string name, byte[] buffer)
            {
                well.set_WellAttribute(prefix + name, Convert.ToBase64String(buffer));
            }
        }
    }
}
