using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ALVITIA.Atlas.XStreamConnect.Common.Constants;
using ALVITIA.Atlas.XStreamConnect.Common.Entities;
using Core;

namespace ALVITIA.Atlas.XStreamConnect.UI.Controls
{
    /// <summary>
    /// Step 2: the server's wells as a tree beside the requested data; a curve or trajectory
    /// selected in the tree is mapped onto a requested item with its Map button.
    /// </summary>
    internal partial class WizardStep2Mapping : UserControl, IWizardStep
    {
        public WizardStep2Mapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A tree node was expanded whose children are not loaded yet.
        /// </summary>
        public event EventHandler<WellExpandedEventArgs> WellObjectExpanded;

        /// <summary>
        /// Needs at least one mapping when the host requested any data.
        /// </summary>
        public bool TryValidate(out string caption)
        {
            caption = null;
            ConnectionWizardModel model = DataContext as ConnectionWizardModel;
            if (model == null || model.RequestedDataDescriptions.Count == 0 || model.RequestedDataDescriptions.Any(r => r.IsMapped))
                return true;
            caption = Captions.NoDataMapped;
            return false;
        }

        private void WellTree_Expanded(object sender, RoutedEventArgs e)
        {
            TreeViewItem item = e.OriginalSource as TreeViewItem;
            AvailableDataModel wellObject = item == null ? null : item.DataContext as AvailableDataModel;
            if (wellObject != null && wellObject.ChildPopulationStatus != PopulationStatus.Populated)
            {
                WellObjectExpanded?.Invoke(this, new WellExpandedEventArgs(wellObject));
            }
        }

        private void WellTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            ConnectionWizardModel model = DataContext as ConnectionWizardModel;
            AvailableDataModel node = e.NewValue as AvailableDataModel;
            if (model != null)
            {
                model.SelectedAvailableData = node != null && node.AvailableDataDescription != null ? node : null;
            }
        }

        private void MapButton_Click(object sender, RoutedEventArgs e)
        {
            ConnectionWizardModel model = DataContext as ConnectionWizardModel;
            RequestedDataItem item = ((FrameworkElement)sender).DataContext as RequestedDataItem;
            if (model == null || item == null || item.IsNotMappable || model.SelectedAvailableData == null)
                return;

            // An always-visible item collects any number of objects; any other holds one.
            if (!item.IsAlwaysVisible)
            {
                Unmap(model, item);
            }
            AvailableDataDescription data = model.SelectedAvailableData.AvailableDataDescription;
            item.AvailableDataDescription.Add(data);
            item.IsMapped = true;
            Count(model, data, 1);
        }

        private void UnmapButton_Click(object sender, RoutedEventArgs e)
        {
            ConnectionWizardModel model = DataContext as ConnectionWizardModel;
            RequestedDataItem item = ((FrameworkElement)sender).DataContext as RequestedDataItem;
            if (model != null && item != null)
            {
                Unmap(model, item);
            }
        }

        private static void Unmap(ConnectionWizardModel model, RequestedDataItem item)
        {
            foreach (AvailableDataDescription data in item.AvailableDataDescription.ToList())
            {
                Count(model, data, -1);
            }
            item.AvailableDataDescription.Clear();
            item.IsMapped = false;
        }

        /// <summary>
        /// Adds delta to the mapping count of the loaded tree node that shows the data, and of
        /// the nodes above it.
        /// </summary>
        private static void Count(ConnectionWizardModel model, AvailableDataDescription data, int delta)
        {
            AvailableDataModel node = Nodes(model.Wells).FirstOrDefault(n => n.AvailableDataDescription != null && n.AvailableDataDescription.Type == data.Type
                && n.WellId == data.UidWell && n.WellboreId == data.UidWellbore && n.Uid == data.Uid && n.AvailableDataDescription.Code == data.Code);
            if (node == null)
                return;
            node.IsMapped = node.MappingCount + delta > 0;
            for (; node != null; node = node.Parent)
            {
                node.MappingCount += delta;
            }
        }

        private static IEnumerable<AvailableDataModel> Nodes(IEnumerable<AvailableDataModel> nodes)
        {
            return nodes.SelectMany(n => new[] { n }.Concat(Nodes(n.Children)));
        }
    }
}
