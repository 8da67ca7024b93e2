/*
 * Base view model for lazily loaded tree items. A node created with lazy loading holds one shared
 * placeholder child so the tree shows an expander, and the first set of IsExpanded swaps that
 * placeholder for real children through LoadChildren. It raises change notifications for
 * expansion, selection and a busy flag, and keeps a parent link and the wrapped entity.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;

namespace FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel
{
    public class TreeViewItemViewModel : NotificationObject
    {
        /// <summary>
        /// One instance shared by every node; HasDummyChild matches it by reference.
        /// </summary>
        private static readonly TreeViewItemViewModel DummyChild = new TreeViewItemViewModel();
        private readonly ObservableCollection<TreeViewItemViewModel> _children;
        private readonly TreeViewItemViewModel _parent;
        private readonly object _businessLayerObject;
        private bool _isExpanded;
        private bool _isSelected;
        private bool _isThinking;

        protected TreeViewItemViewModel(object businessLayerObject, TreeViewItemViewModel parent, bool lazyLoadChildren)
        {
            _businessLayerObject = businessLayerObject;
            _parent = parent;

            _children = new ObservableCollection<TreeViewItemViewModel>();

            if (lazyLoadChildren)
            {
                _children.Add(DummyChild);
            }
        }

        // This is used to create the DummyChild instance.
        private TreeViewItemViewModel()
        {
        }

        public ObservableCollection<TreeViewItemViewModel> Children
        {
            get { return _children; }
        }

        public bool HasDummyChild
        {
            // True only while the placeholder is the sole child, so once children are loaded the
            // node never reloads.
            get { return (Children.Count == 1) && (Children[0] == DummyChild); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (value != _isExpanded)
                {
                    _isExpanded = value;
                    RaisePropertyChanged(() => IsExpanded);
                }

                // Expand all the way up to the root.
                if (_isExpanded && _parent != null)
                    _parent.IsExpanded = true;

                // Lazy load the child items, if necessary.
                if (HasDummyChild)
                {
                    // Removing the placeholder first lets subclasses append to an empty
                    // collection. This runs on any set while the placeholder remains, including
                    // setting false, and expanding a child also loads each unloaded ancestor.
                    Children.Remove(DummyChild);
                    LoadChildren();
                }
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    RaisePropertyChanged(() => IsSelected);
                }
            }
        }

        public bool IsThinking
        {
            get { return _isThinking; }
            set
            {
                if (value != _isThinking)
                {
                    _isThinking = value;
                    RaisePropertyChanged(() => IsThinking);
                }
            }
        }

        /// <summary>
        /// Does nothing by default, so a lazily loaded node without an override ends up with no
        /// children after expansion.
        /// </summary>
        protected virtual void LoadChildren()
        {
        }

        public TreeViewItemViewModel Parent
        {
            get { return _parent; }
        }

        public object BusinessLayerObject
        {
            get { return _businessLayerObject; }
        }
    }
}
