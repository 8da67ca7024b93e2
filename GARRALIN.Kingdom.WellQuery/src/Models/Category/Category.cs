/*
 * Describes one query category: its name, display name, allowed operators, metadata about the
 * queried property, an optional items source and child categories that form a tree. Every
 * constructor that takes metadata goes through the five-argument constructor. That constructor
 * stores the metadata and then picks an expression builder behavior from the property type; a
 * behavior passed in by the caller replaces the default afterwards. The items-source constructors
 * then add the source, the options and the children, and set each child's Parent to the new
 * category. The type checks, Operand and the default behavior all read
 * CategoryMetadata.PropertyType. For XML serialization, only Name and DisplayName are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using GARRALIN.Kingdom.WellQuery.Models.Category.Metadata;
using System.Xml.Serialization;
using GARRALIN.Kingdom.WellQuery.Models.Type;
using Callemex.Entities;
using GARRALIN.Kingdom.WellQuery.Models.ExpressionBuilderBehavior;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;
using System.ComponentModel;
using Callemex.Data.Objects;

namespace GARRALIN.Kingdom.WellQuery.Models.Category
{
    public class Category
    {
        /// <summary>
        /// Leaves every property at its default, including a null CategoryMetadata, so the type
        /// checks and Operand throw on an instance built this way; XmlSerializer requires a public
        /// parameterless constructor.
        /// </summary>
        public Category()
        {
        }

        /// <summary>
        /// Uses the name as the display name as well.
        /// </summary>
        public Category(string name, IEnumerable<Operator> supportedOperators, ICategoryMetadata categoryMetadata, IExpresssionBuilderBehavior expresssionBuilderBehavior=null)
            : this(name, name, supportedOperators, categoryMetadata, expresssionBuilderBehavior)
        {
        }

        /// <summary>
        /// CategoryMetadata must be assigned before SetDefaultBuilderBehavior runs, because the
        /// type checks read it; null metadata makes that call throw. SubCategories starts empty,
        /// never null.
        /// </summary>
        public Category(string name, string displayName, IEnumerable<Operator> supportedOperators, ICategoryMetadata categoryMetadata, IExpresssionBuilderBehavior expresssionBuilderBehavior=null)
        {
            Name = name;
            DisplayName = displayName;
            SupportedOperators = supportedOperators;
            CategoryMetadata = categoryMetadata;
            SubCategories = Enumerable.Empty<Category>();

            SetDefaultBuilderBehavior();
            DisplayAndOrOperatorSelector = true;
            ExplanationText = String.Empty;
            
            // A null argument keeps the default behavior chosen from the property type.
            if (expresssionBuilderBehavior != null)
            {
                ExpressionBuilderBehavior = expresssionBuilderBehavior;
            }
        }

        /// <summary>
        /// Uses the name as the display name as well.
        /// </summary>
        public Category(string name, IEnumerable<Operator> supportedOperators, ICategoryMetadata categoryMetadata,
                        IItemsSource itemsSource, IExpresssionBuilderBehavior expresssionBuilderBehavior=null,
                        bool displayAndOrOperatorSelector=true, string explanationText=""  ,params Category[] subCategories):
            this(name, name, supportedOperators, categoryMetadata,
                 itemsSource, expresssionBuilderBehavior, displayAndOrOperatorSelector, explanationText, subCategories)
        {
        }
        


        /// <summary>
        /// The chained core constructor runs first and sets the default behavior, empty
        /// subcategories, a true selector flag and empty text; this body then overwrites those
        /// values with the arguments. Passing no subcategories gives an empty params array, so the
        /// loop does nothing.
        /// </summary>
        public Category(string name, string displayName, IEnumerable<Operator> supportedOperators, ICategoryMetadata categoryMetadata,
                        IItemsSource itemsSource, IExpresssionBuilderBehavior expresssionBuilderBehavior=null,
                        bool displayAndOrOperatorSelector=true, string explanationText="", params Category[] subCategories) :
            this(name, displayName, supportedOperators, categoryMetadata, expresssionBuilderBehavior)
        {
            ItemsSource = itemsSource;

            foreach (var subCategory in subCategories)
            {
                // A category passed to two parents keeps the last one as its Parent.
                subCategory.Parent = this;
            }

            SubCategories = subCategories;
            DisplayAndOrOperatorSelector = displayAndOrOperatorSelector;
            ExplanationText = explanationText;
        }

        /// <summary>
        /// The checks run in this order: number, then date, then plain or collection boolean, and
        /// everything else falls to the string behavior. For example, int? gives Number, DateTime
        /// gives Date, CollectionBool gives Bool, and an enum, Symbol, Location or string type
        /// gives String.
        /// </summary>
        private void SetDefaultBuilderBehavior()
        {
            if (IsNumberType)
            {
                ExpressionBuilderBehavior = new NumberExpresssionBuilderBehavior();
            }
            else if (IsDateType)
            {
                ExpressionBuilderBehavior = new DateExpressionBuilderBehavior();
            }
            else if (IsBooleanType || IsCollectionBooleanType)
            {
                ExpressionBuilderBehavior = new BoolExpressionBuilderBehavior();
            }
            else
            {
                ExpressionBuilderBehavior = new StringExpressionBuilderBehavior();
            }
        }

        public string Name { get; set; }
        public string DisplayName { get; set; }
        
        [XmlIgnore]
        public IExpresssionBuilderBehavior ExpressionBuilderBehavior { get; set; }

        [XmlIgnore]
        public IEnumerable<Operator> SupportedOperators { get; set; }

        [XmlIgnore]
        public ICategoryMetadata CategoryMetadata { get; private set; }

        [XmlIgnore]
        public IItemsSource ItemsSource { get; private set; }

        [XmlIgnore]
        public IEnumerable<Category> SubCategories { get; private set; }

        /// <summary>
        /// True only for a constructed TrackableCollection&lt;T&gt;, for example
        /// TrackableCollection&lt;int&gt;; List&lt;int&gt; or a non-generic type gives false.
        /// </summary>
        [XmlIgnore]
        public bool IsCollectionType => CategoryMetadata.PropertyType.IsGenericType &&
                                        (CategoryMetadata.PropertyType.GetGenericTypeDefinition() == typeof(TrackableCollection<>));

        [XmlIgnore]
        public bool IsBooleanType
        {
            get
            {
                return (CategoryMetadata.PropertyType == typeof(bool) ||
                        CategoryMetadata.PropertyType == typeof(bool?));
            }
        }

        [XmlIgnore]
        public bool IsCollectionBooleanType
        {
            get
            {
                return (CategoryMetadata.PropertyType == typeof(CollectionBool));
            }
        }

        [XmlIgnore]
        public bool IsDateType
        {
            get
            {
                return (CategoryMetadata.PropertyType == typeof(DateTime) || 
                        CategoryMetadata.PropertyType == typeof(DateTime?));
            }
        }

        [XmlIgnore]
        public bool IsStringType => (CategoryMetadata.PropertyType == typeof (string));

        /// <summary>
        /// Covers int, float and double with their nullable forms; long or decimal are not numbers
        /// here and get the string behavior.
        /// </summary>
        [XmlIgnore]
        public bool IsNumberType
        {
            get
            {
                return (CategoryMetadata.PropertyType == typeof(int) || 
                        CategoryMetadata.PropertyType == typeof(int?) || 
                        CategoryMetadata.PropertyType == typeof(float) || 
                        CategoryMetadata.PropertyType == typeof(float?) ||
                        CategoryMetadata.PropertyType == typeof(double) ||
                        CategoryMetadata.PropertyType == typeof(double?));
            }
        }

        [XmlIgnore]
        public bool IsEnumType => CategoryMetadata.PropertyType.IsEnum;

        [XmlIgnore]
        public bool IsSymbolType => (CategoryMetadata.PropertyType == typeof (Callemex.Entities.Symbol));

        [XmlIgnore]
        public bool IsLocationType => (CategoryMetadata.PropertyType == typeof(Location));

        /// <summary>
        /// A non-collection with no second expression uses ExpressionString; in every other case
        /// SecondExpressionString is returned, so a collection category yields null when it has
        /// none.
        /// </summary>
        [XmlIgnore]
        public string Operand
        {
            get
            {
                if (IsCollectionType == false && CategoryMetadata.SecondExpressionString == null)
                {
                    return CategoryMetadata.ExpressionString;
                }

                return CategoryMetadata.SecondExpressionString;
            }
        }
      

        [XmlIgnore]
        public Category Parent { get; private set; }

        [XmlIgnore]
        public bool DisplayAndOrOperatorSelector { get; set; }

        [XmlIgnore]
        public string ExplanationText { get; set; }

        [XmlIgnore]
        public bool RequiresSpecialProcessing { get; set; }

        /// <summary>
        /// Queries the items source by Name on every read, with nothing cached here; with no items
        /// source the result is an empty sequence.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<NameAndAuthor> NameIdAuthors {
            get
            {
                if (!Callemex.ObjectExtensions.IsNull(ItemsSource))
                {
                    return ItemsSource.GetNameIdAuthors(Name);
                }
                else
                {
                    return Enumerable.Empty<NameAndAuthor>();
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
