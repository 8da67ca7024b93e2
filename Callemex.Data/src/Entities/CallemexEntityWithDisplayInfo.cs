/*
 * An abstract entity base that exposes display-related values (display info id, author ids,
 * visibility flags, color index and authored name id), mostly stored on a display-info POCO that
 * each subclass supplies. Getters go through GetPropertyValue and setters through PropertySet,
 * both keyed by the constants in the nested PropertyName class; setters pass the current stored
 * value, the new value, a lambda that writes the store, and TrackChanges. Visibility and color are
 * normalized before being written: out-of-range visibility falls back to a default, and color is
 * passed through IndexedColor. Setting OwningAuthorId also fills AuthorId while AuthorId is not
 * positive.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    /// <summary>
    /// Represents an CallemexEntity with property on DisplayInfo POCO Entity.
    /// </summary>
    [Serializable]
    public abstract class CallemexEntityWithDisplayInfo : CallemexEntity, ICallemexEntityWithDisplayInfo, ICallemexEntityWithOwningAuthor
    {
        #region Private & Protected Fields

        /// <summary>
        /// Largest accepted Visibility value; GetValidVisibility replaces anything above it, or
        /// anything below -1, with the default visibility.
        /// </summary>
        private const int TotalVisibilityTemplatesMask = 255;



        #endregion

        /// <summary>
        /// Supplied by the subclass; most properties below read from and write to this object
        /// directly, so it must not be null when they are used.
        /// </summary>
        internal abstract IKingdomPocoDisplayInfo DisplayInfo { get; }

        /// <summary>
        /// Backing value for DisplayInfoAuthorId, held by the subclass rather than read from
        /// DisplayInfo.
        /// </summary>
        internal abstract int? DisplayInfoAuthorIdInternal { get; set; }

        /// <summary>
        /// Backing value for AuthoredNameId, held by the subclass rather than read from
        /// DisplayInfo.
        /// </summary>
        internal abstract int AuthoredNameIdInternal { get; set; }

        /// <summary>
        /// Internal, so only types in the same assembly can derive from this class.
        /// </summary>
        internal CallemexEntityWithDisplayInfo()
        {
        }

        /// <summary>
        /// Gets the <see cref="ICallemexPocoEntity"/> at this level of the Entity inheritance chain.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            // At this level of the hierarchy, the POCO entity is the display-info object itself.
            get { return DisplayInfo; }
        }

        #region DisplayInfo Properties

        /// <summary>
        /// Id of the info for a specific independent entity.
        /// </summary>
        [DataMember]
        public int? DisplayInfoId
        {
            get
            {
                return GetPropertyValue(PropertyName.DisplayInfoId, DisplayInfo.DisplayInfoId);

            }
            set
            {
                PropertySet
                    (PropertyName.DisplayInfoId, DisplayInfo.DisplayInfoId, value, () => DisplayInfo.DisplayInfoId = value, TrackChanges);
            }
        }


        /// <summary>
        /// Author Id of DisplayInfo.
        /// </summary>
        [DisplayName(@"Display information author Id")]
        [DataMember]
        public int? DisplayInfoAuthorId
        {
            get
            {
                return GetPropertyValue(PropertyName.DisplayInfoAuthorId, DisplayInfoAuthorIdInternal);
            }
            set
            {
                // Compares through the getter so PropertySet runs only when the value actually
                // changes; the DisplayInfoId setter has no such check.
                if (DisplayInfoAuthorId != value)
                {
                    PropertySet(PropertyName.DisplayInfoAuthorId,
                                DisplayInfoAuthorIdInternal,
                                value,
                                () => DisplayInfoAuthorIdInternal = value,
                                TrackChanges);
                }
            }
        }

        /// <summary>
        /// Visibility flags of this entity.
        /// </summary>
        [DataMember]
        public int? Visibility
        {
            get
            {
                return GetPropertyValue(PropertyName.Visibility,
                                        DisplayInfo.Visibility.HasValue
                                            ? DisplayInfo.Visibility
                                            : DefaultValueForKingdom.DefaultVisibility);
            }
            set
            {
                // A null value becomes the default; PropertySet still receives the raw value,
                // while the POCO receives the normalized one.
                int validVisibility = value.HasValue ? GetValidVisibility(value.Value) : DefaultValueForKingdom.DefaultVisibility;
                PropertySet(
                    PropertyName.Visibility,
                    DisplayInfo.Visibility,
                    value,
                    () => DisplayInfo.Visibility = validVisibility,
                    TrackChanges);
            }
        }

        private static int GetValidVisibility(int visibility)
        {
            // For example, 300 and -2 both become the default, while -1, 0 and 200 are kept
            // unchanged.
            if (visibility > TotalVisibilityTemplatesMask || visibility < -1)
            {
                return DefaultValueForKingdom.DefaultVisibility;
            }
            return visibility;
        }

        /// <summary>
        /// Color index value.
        /// </summary>
        public int? ColorIndexInternal
        {
            get
            {
                return GetPropertyValue(PropertyName.ColorIndexInternal,
                                        DisplayInfo.ColorIndexInternal.HasValue
                                            ? DisplayInfo.ColorIndexInternal
                                            :  0);
            }
            internal set
            {
                // A null value is treated as index 0, and the number is passed through
                // IndexedColor before being stored.
                int validcolorIndex = GetValidColorIndex(value);
                // ColorIndexInternal is the tracked name here, and the getter reads under the
                // same key.
                PropertySet(
                    PropertyName.ColorIndexInternal,
                    DisplayInfo.ColorIndexInternal,
                    value,
                    () => DisplayInfo.ColorIndexInternal = validcolorIndex,
                    TrackChanges,
                    null,
                    OnColorIndexNewChanged);
            }
        }

        /// <summary>
        /// Method exists so that an optional customized setting of Color is possible during a OnColorIndexChanged
        /// </summary>
        protected virtual void OnColorIndexNewChanged()
        {
        }

        private static int GetValidColorIndex(int? colorValue)
        {
            // The stored value is whatever Index the IndexedColor constructor yields for the given
            // number.
            return new IndexedColor(colorValue.HasValue ? colorValue.Value : 0).Index;
        }

        [DataMember]
        public ColorName ColorIndex
        {
            get
            {
                // Exposes the same stored index as a ColorName, so getting and setting this
                // property round-trips through ColorIndexInternal.
                return ConvertColorIndexInternalToColorName();
            }
            set
            {
                // Assigning here goes through ColorIndexInternal's setter, so the same
                // normalization and OnColorIndexNewChanged callback apply.
                ColorIndexInternal = (int)value;
            }
        }

        private ColorName ConvertColorIndexInternalToColorName()
        {
            return (ColorName)ColorIndexInternal;
        }

        /// <summary>
        /// Gets current color.
        /// </summary>
        public IndexedColor Color
        {
            get
            {
                // Uses .Value, so this relies on ColorIndexInternal returning a non-null value.
                return new IndexedColor(ColorIndexInternal.Value);
            }
        }

        /// <summary>
        /// Author of this entity.
        /// </summary>
        [DataMember]
        public int AuthorId
        {
            get { return GetPropertyValue(PropertyName.AuthorId, DisplayInfo.AuthorId); }
            internal set
            {
                // Validation runs before the equality check, so it applies even when the value is
                // unchanged; OnAuthorIdChanging repeats it inside PropertySet.
                this.ValidateSettingOfAuthorId(value, DisplayInfo.AuthorId, PropertyName.AuthorId);
                if (AuthorId != value)
                {
                    PropertySet(PropertyName.AuthorId,
                                DisplayInfo.AuthorId,
                                value,
                                () => DisplayInfo.AuthorId = value,
                                TrackChanges,
                                OnAuthorIdChanging);
                }
            }
        }

        /// <summary>
        /// The author of the parent entity.
        /// </summary>
        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue(PropertyName.OwningAuthorId, DisplayInfo.OwningAuthorId); }
            set
            {
                // The helper receives the current value, the new value, the POCO value, a setter
                // delegate and the changing and changed callbacks, and handles the comparison and
                // the write itself.
                ValidateIntNonReferenceIdProperty(PropertyName.OwningAuthorId, 
                                                    OwningAuthorId, 
                                                    value, 
                                                    DisplayInfo.OwningAuthorId,
                                                    SetPocoOwningAuthorId,
                                                    OnOwningAuthorIdChanging,
                                                    OnOwningAuthorIdChanged);
                // A positive AuthorId is kept; otherwise it follows the owner, e.g. AuthorId 0
                // with OwningAuthorId set to 7 gives AuthorId 7, through AuthorId's own validating
                // setter.
                if (AuthorId <= 0)
                {
                    AuthorId = OwningAuthorId;
                }
            }
        }

        /// <summary>
        /// May be overridden to use CurrentNameId after PropertySet
        /// </summary>
        protected virtual void OnOwningAuthorIdChanged()
        {
        }

        /// <summary>
        /// Passed as the setter delegate so the helper above can write the POCO.
        /// </summary>
        private void SetPocoOwningAuthorId(int newValue)
        {
            DisplayInfo.OwningAuthorId = newValue;
        }

        /// <summary>
        /// Checks the new owning author against the value currently stored on the POCO.
        /// </summary>
        private void OnOwningAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, DisplayInfo.OwningAuthorId, PropertyName.OwningAuthorId);
        }

        private void OnAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, DisplayInfo.AuthorId, PropertyName.AuthorId);
        }

        /// <summary>
        /// The independent entity's user-specific name reference
        /// </summary>
        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue(PropertyName.AuthoredNameId, AuthoredNameIdInternal); }
            internal set
            {
                if (AuthoredNameId != value)
                {
                    PropertySet(PropertyName.AuthoredNameId,
                                AuthoredNameIdInternal,
                                value,
                                () => AuthoredNameIdInternal = value,
                                TrackChanges);
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns true is Visibility is set for all the default templates or the specified template.
        /// </summary>
        /// <param name="visibilityTemplate">the template in question.</param>
        /// <returns></returns>
        public bool IsVisible(VisibilityTemplates visibilityTemplate)
        {
            // -1 counts as visible for every template; otherwise a bit test is used, e.g. with
            // template value 4, Visibility 5 gives 5 & 4 = 4 (visible) and Visibility 2 gives 2 &
            // 4 = 0 (not visible).
            if (Visibility.Value == -1 || (Visibility.Value & (int)visibilityTemplate) != 0)
            {
                return true;
            }
            return false;
        }

        public bool Visible
        {
            get
            {
                // Shorthand for the visibility check against the User template.
                return IsVisible(VisibilityTemplates.User);
            }
        }
    #endregion
    #region Property Names

    /// <summary>
    /// Keys under which property values are read and tracked; getter and setter of a property must
    /// use the same key.
    /// </summary>
    private static class PropertyName
    {
        public const string DisplayInfoId = "DisplayInfoId";
        public const string DisplayInfoAuthorId = "DisplayInfoAuthorId";
        public const string ColorIndex = "ColorIndex";
        public const string ColorIndexInternal = "ColorIndexInternal";
        public const string Visibility = "Visibility";
        public const string AuthorId = "AuthorId";
        public const string OwningAuthorId = "OwningAuthorId";
        public const string AuthoredNameId = "AuthoredNameId";
    }

    #endregion

}

}
