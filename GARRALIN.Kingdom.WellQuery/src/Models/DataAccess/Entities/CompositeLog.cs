/*
 * Holds a composite log's id and name with the items source that supplies its attributes.
 */
using System.Collections.Generic;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class CompositeLog
    {
        public CompositeLog(IItemsSource itemsSource)
        {
            ItemsSource = itemsSource;
        }

        public IItemsSource ItemsSource { get; private set; }
        public string CompositeLogsName { get; set; }
        public int Id { get; set; }

        private IEnumerable<CompositeLogAttribute> _compositeLogAttributes;
        /// <summary>
        /// The attributes are fetched on first read and cached; a null result is not cached, so the
        /// next read asks the source again.
        /// </summary>
        public IEnumerable<CompositeLogAttribute> CompositeLogAttributes => _compositeLogAttributes ?? (_compositeLogAttributes = ItemsSource.GetCompositeLogAttributes(this));
    }
}
