namespace Callemex
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Serialization;

    using Properties;

    /// <summary>
    /// Class for a reference type to support fall back if value not set.   
    /// </summary>
    /// <typeparam name="T">The type of object to support take in.</typeparam>
    /// <remarks>
    /// If value is not set the value will be retrieved from the specified fall back property.
    /// If use-fallback is false this allows for using the specified value - disabling the fall back.
    /// </remarks>
    public class FallbackReferenceProperty<T> : IFallbackReferenceProperty<T>, INotifyPropertyChanged where T : class
    {
        /// <summary>
        /// The value being wrapped.
        /// </summary>
        private T _value;

        /// <summary>
        /// The fall back value.
        /// </summary>
        private FallbackReferenceProperty<T> _fallback;

        /// <summary>
        /// Initializes a new instance of the <see cref="FallbackReferenceProperty{T}"/> class. 
        /// </summary>
        public FallbackReferenceProperty()
        {
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties

        /// <summary>
        /// Gets or sets the value.
        /// <remarks>If the value is not set this will retrieve the fall back value.<br /> 
        /// All inherited types of <see cref="FallbackReferenceProperty{T}"/> implement their own setter/getter.
        /// </remarks>
        /// </summary>
        public T Value
        {
            get
            {
                // A null local value reads through to the fallback chain; each link repeats this,
                // so chains resolve to the first non-null value.
                return this._value.IsNull() ? GetFallbackValue(this.Fallback, this.UseFallback) : this._value;
            }

            set
            {
                this._value = value;
                // HasValue is raised too, because it depends on the same field.
                this.OnPropertyChanged(PropertyName.Value);
                this.OnPropertyChanged(PropertyName.HasValue);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance [has value] - tests <c><see cref="_value"/></c> for null.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return GetHasValue(this._value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use fall back - normally only <c>false</c> if there is no fall back property.
        /// </summary>
        [XmlIgnore]
        public bool UseFallback { get; set; }

        /// <summary>
        /// Gets or sets the fall back property.
        /// </summary>
        [XmlIgnore]
        public FallbackReferenceProperty<T> Fallback
        {
            get
            {
                return this._fallback;
            }

            set
            {
                // Assigning any fallback, even null, switches UseFallback on.
                this.UseFallback = true;
                this._fallback = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Gets the initial <see cref="FallbackReferenceProperty{T}"/> (or derived class) property.
        /// </summary>
        /// <typeparam name="TClass">The type of class to look for fall back property.</typeparam>
        /// <typeparam name="TProperty">The type of the property desired.</typeparam>
        /// <param name="fallbackClass">The fall back class.</param>
        /// <param name="propertyName">Name of the property to get.</param>
        /// <returns>The initial property of the desired type.</returns>
        /// <exception cref="InvalidOperationException">Named property cannot be found.</exception>
        internal static TProperty GetInitialPropertyBase<TClass, TProperty>(TClass fallbackClass, string propertyName)
            where TClass : class where TProperty : class, IFallbackReferenceProperty<T>, new()
        {
            var property = new TProperty();
            // A null fallback class gives a fresh property with no fallback and UseFallback false.
            if (fallbackClass.IsNotNull())
            {
                var source = typeof(TClass).GetProperty(propertyName);
                if (source.IsNull())
                {
                    // A missing property name throws rather than silently leaving the fallback
                    // unset.
                    throw new InvalidOperationException(Resources.ValueCannotBeNull);
                }

                // The named property must be a FallbackReferenceProperty of the same T, or the
                // cast throws.
                property.Fallback = (FallbackReferenceProperty<T>)source.GetValue(fallbackClass, null);
                if (property.Fallback.IsNotNull() && property.Fallback.Fallback.IsNotNull())
                {
                    // The new property copies the flag of a fallback that has a fallback of its
                    // own, so disabling fallback on a parent carries to properties made from it;
                    // a root's false only says that it has none.
                    property.UseFallback = property.Fallback.UseFallback;
                }
            }

            return property;
        }

        /// <summary>
        /// Gets the fall back value.
        /// </summary>
        /// <param name="fallbackObject">The fall back object.</param>
        /// <param name="useFallback">
        /// if set to <c>true</c> [use fallback].
        /// </param>
        /// <returns>
        /// The fallback value - default if not set.
        /// </returns>
        internal static T GetFallbackValue(FallbackReferenceProperty<T> fallbackObject, bool useFallback)
        {
            // With no fallback, or fallback turned off, the result is the default of T, which is
            // null.
            return fallbackObject.IsNotNull() ? (useFallback ? fallbackObject.Value : default(T)) : default(T);
        }

        /// <summary>
        /// Gets a value indicating whether this instance has value.
        /// </summary>
        /// <param name="value">
        /// The value to test.
        /// </param>
        /// <returns>
        /// True if not null - otherwise false.
        /// </returns>
        internal static bool GetHasValue(T value)
        {
            return value.IsNotNull();
        }

        /// <summary>
        /// Sets the use fallback.
        /// </summary>
        /// <typeparam name="TClass">The type of class with properties.</typeparam>
        /// <typeparam name="TProperty">The type of fall back requested.</typeparam>
        /// <param name="classWithProperties">The class with properties of <see cref="FallbackDateTime"/>.</param>
        /// <param name="useFallback">if set to <c>true</c> [use fallback].</param>
        internal static void SetUseFallbackBase<TClass, TProperty>(TClass classWithProperties, bool useFallback) where TClass : class
        {
            if (classWithProperties.IsNull())
            {
                // The recursion ends on a null object.
                return;
            }

            // First - set all the simple properties.
            var stringProperties = typeof(TClass).GetProperties().Where(p => p.PropertyType == typeof(TProperty));
            foreach (var stringProperty in stringProperties)
            {
                ((FallbackString)stringProperty.GetValue(classWithProperties, null)).UseFallback = useFallback;
            }

            // Later - set the fall back object.
            var nextProperty = typeof(TClass).GetProperty("Fallback");
            if (nextProperty.IsNotNull())
            {
                // Walks a property named Fallback, so the flag is set on each object down the
                // chain.
                SetUseFallbackBase<TClass, TProperty>((TClass)nextProperty.GetValue(classWithProperties, null), useFallback);
            }
        }

        /// <summary>
        /// The on property changed.
        /// </summary>
        /// <param name="propertyName">The property name<see cref="string"/>.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Nested Type

        /// <summary>
        /// Class to hold property names in place of string literals.
        /// </summary>
        internal class PropertyName
        {
            /// <summary>
            /// Constant for the Value property of the class.
            /// </summary>
            public const string Value = "Value";

            /// <summary>
            /// Constant for the HasValue property of the class.
            /// </summary>
            public const string HasValue = "HasValue";
        }

        #endregion
    }
}
