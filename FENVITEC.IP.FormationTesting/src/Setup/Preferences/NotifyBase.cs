/*
 * Serializable base class whose subclasses store property values through SetField, which raises
 * PropertyChanged only on a real change; the event's backing field is not serialized, so
 * subscribers are not serialized with the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace FENVITEC.IP.FormationTesting.Setup.Preferences
{
    [Serializable]
    public class NotifyBase
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetField<T>(ref T field, T value, string propertyName)
        {
            // Equal values, compared with EqualityComparer<T>.Default (so null equals null),
            // return false with no assignment and no event.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
