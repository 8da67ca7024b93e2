/*
 * Holds one shared, fixed catalogue of enhancement filters and runs a caller's chain of filter
 * settings over a bitmap. The constructor fills the list once, and ApplyFilters resolves each
 * setting through GetFilterForType, which searches the list in registration order. Each found
 * filter's output becomes the next one's input, so settings take effect in list order.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Enhancements.Filtering
{
    /// <summary>
    /// Manages Enhancement Filters
    /// </summary>
    public class FilterManager
    {
        #region Static Members

        /// <summary>
        /// Created when the type is first used; the list and the filter objects in it are shared by
        /// every caller.
        /// </summary>
        public static readonly FilterManager Instance = new FilterManager();

        #endregion

        #region Private Variables

        private List<FilterBase> availableFilters = new List<FilterBase>();

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the live list, not a copy, so adding or removing entries changes what
        /// GetFilterForType finds for all callers.
        /// </summary>
        public List<FilterBase> AvailableFilters
        {
            get
            {
                return availableFilters;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Private constructor
        /// Singleton class cannot be constructed outside of this class
        /// </summary>
        private FilterManager() {

            // Order matters here: if two filters report the same Type, lookup returns the one
            // added first.
            availableFilters.Add(new GreyscaleFilter());
            availableFilters.Add(new InvertFilter());
            availableFilters.Add(new ContrastNormalizeFilter());
            availableFilters.Add(new ColorHorizontalSobelFilter());
            availableFilters.Add(new ColorVerticalSobelFilter());
            availableFilters.Add(new EmbossFilter());
            availableFilters.Add(new ColorEmbossFilter());
            availableFilters.Add(new EmbossFilter2());
            availableFilters.Add(new ColorEmbossFilter2());
            availableFilters.Add(new SharpenFilter());
            availableFilters.Add(new GaussianSharpenFilter());
            availableFilters.Add(new ConservativeSmoothFilter());
            availableFilters.Add(new MeanFilter());
            availableFilters.Add(new MedianFilter());
            availableFilters.Add(new GaussianBlurFilter());
            availableFilters.Add(new AdaptiveSmoothFilter());
            availableFilters.Add(new BlurFilter());
            availableFilters.Add(new SimplePosterizationFilter());
            availableFilters.Add(new IncreaseBrightnessFilter());
            availableFilters.Add(new DecreaseBrightnessFilter());      
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Apply All Filters
        /// </summary>
        /// <param name="filters"></param>
        /// <param name="image"></param>
        public Bitmap ApplyFilters(List<FilterSettings> filters, Bitmap image)
        {
            FilterBase filterBase;

            // An empty list returns the input bitmap as is; a null list throws
            // NullReferenceException in this foreach.
            foreach (FilterSettings settings in filters)
            {
                // Get the requested filterbase
                filterBase = GetFilterForType(settings.FilterType);

                // Null means no registered filter reports this type, as with FilterType.None
                // unless some filter claims it; that step is skipped and the image passes on
                // unchanged.
                if (filterBase != null)
                {
                    // Apply Filter
                    image = filterBase.Apply(image);
                }
            }

            return image;
        }

        /// <summary>
        /// Get FilterBase for type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public FilterBase GetFilterForType(FilterType type)
        {
            foreach (FilterBase filterBase in availableFilters)
            {
                if (filterBase.Type == type)
                {
                    return filterBase;
                }
            }
            return null;
        }
        #endregion

    }
}
