namespace Callemex
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;

    using Properties;

    /// <summary>
    /// Class for a value type to support fall back if value not set; the value counterpart of
    /// <see cref="FallbackReferenceProperty{T}"/>.
    /// </summary>
    /// <typeparam name="T">The type of value.</typeparam>
    public class FallbackValueProperty<T> : INotifyPropertyChanged where T : struct
    {
        private T? _value;

        private FallbackValueProperty<T> _fallback;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the value; if it is not set, the fall back value (default if none).
        /// </summary>
        public T Value
        {
            get
            {
                return this._value ?? (this.UseFallback && this.Fallback.IsNotNull() ? this.Fallback.Value : default(T));
            }

            set
            {
                this._value = value;
                this.OnPropertyChanged("Value");
                this.OnPropertyChanged("HasValue");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance holds a value of its own.
        /// </summary>
        public bool HasValue
        {
            get { return this._value.HasValue; }
        }

        [XmlIgnore]
        public bool UseFallback { get; set; }

        [XmlIgnore]
        public FallbackValueProperty<T> Fallback
        {
            get
            {
                return this._fallback;
            }

            set
            {
                this.UseFallback = true;
                this._fallback = value;
            }
        }

        /// <summary>
        /// Gets a new property that falls back to the named property of <paramref name="fallbackClass"/>.
        /// </summary>
        internal static TProperty GetInitialPropertyBase<TClass, TProperty>(TClass fallbackClass, string propertyName)
            where TClass : class where TProperty : FallbackValueProperty<T>, new()
        {
            var property = new TProperty();
            if (fallbackClass.IsNotNull())
            {
                var source = typeof(TClass).GetProperty(propertyName);
                if (source.IsNull())
                {
                    throw new InvalidOperationException(Resources.ValueCannotBeNull);
                }

                property.Fallback = (FallbackValueProperty<T>)source.GetValue(fallbackClass, null);
                if (property.Fallback.IsNotNull() && property.Fallback.Fallback.IsNotNull())
                {
                    property.UseFallback = property.Fallback.UseFallback;
                }
            }

            return property;
        }

        /// <summary>
        /// Sets UseFallback on every <typeparamref name="TProperty"/> property of the object and down
        /// its Fallback chain.
        /// </summary>
        internal static void SetUseFallbackBase<TClass, TProperty, TValue>(TClass classWithProperties, bool useFallback)
            where TClass : class where TValue : struct
        {
            if (classWithProperties.IsNull())
            {
                return;
            }

            var properties = typeof(TClass).GetProperties().Where(p => p.PropertyType == typeof(TProperty));
            foreach (var property in properties)
            {
                ((FallbackValueProperty<TValue>)property.GetValue(classWithProperties, null)).UseFallback = useFallback;
            }

            var nextProperty = typeof(TClass).GetProperty("Fallback");
            if (nextProperty.IsNotNull())
            {
                SetUseFallbackBase<TClass, TProperty, TValue>((TClass)nextProperty.GetValue(classWithProperties, null), useFallback);
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
