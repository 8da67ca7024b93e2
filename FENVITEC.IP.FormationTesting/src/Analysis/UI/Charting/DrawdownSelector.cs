using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    /// <summary>
    /// Tool strip host for selecting the drawdowns to display.
    /// </summary>
    public class DrawdownSelector : ToolStripControlHost, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Index into the tool strip items of the checked button. "All" is always at Items.Count -
        /// 2, and the drawdown with Index k is at k + 1.
        /// </summary>
        private int _selectedIndex;
        private bool _disposed = false;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DrawdownSelector() : base(new ToolStrip())
        {
            ToolStripControl.GripStyle = ToolStripGripStyle.Hidden;
            ToolStripControl.Items.Add(SetupButton("<", "Previous Drawdown", _previousButton_Click));
            ToolStripControl.Items.Add(SetupButton("All", "All Drawdowns", _allButton_Click));
            ToolStripControl.Items.Add(SetupButton(">", "Next Drawdown", _nextButton_Click));
            Alignment = ToolStripItemAlignment.Right;
            // With only the three buttons, Count - 2 is 1, the "All" button. Drawdown items are
            // inserted between "<" and "All", so "All" stays at Count - 2 and ">" at Count - 1.
            SelectedIndex = ToolStripControl.Items.Count - 2;
            SubscribeToEvents();
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets the ToolStrip control.
        /// </summary>
        public ToolStrip ToolStripControl => this.Control as ToolStrip;

        /// <summary>
        /// Gets or sets the selected index.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                _selectedIndex = value;
                // Only buttons are checked or cleared, and only the one at _selectedIndex ends up
                // checked. The value is not range checked, so an index that matches no item leaves
                // every button unchecked.
                foreach (ToolStripItem item in ToolStripControl.Items)
                {
                    if (item is ToolStripButton)
                    {
                        ((ToolStripButton)item).Checked = ToolStripControl.Items.IndexOf(item) == _selectedIndex;
                    }
                }
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Setup a ToolStripButton.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="tooltip">The tooltip.</param>
        /// <param name="handler">The click event handler.</param>
        /// <returns>The ToolStripButton.</returns>
        private ToolStripButton SetupButton(string text, string tooltip, EventHandler handler)
        {
            var button = new ToolStripButton(text);
            button.ToolTipText = tooltip;
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// Set the Drawdowns to be previewed.
        /// </summary>
        /// <param name="drawdowns">The list of Drawdowns.</param>
        internal void SetInitialList(DrawdownList drawdowns)
        {
            // Clears any earlier drawdowns and reselects "All". The argument is not read, so null
            // is passed.
            Drawdown_RemoveAll(null);
            // Items start at 1, after "<", and labels are 1-based positions in list order. For
            // example, three drawdowns are labelled 1, 2, 3, and "All" moves to index 4.
            int index = 1;
            foreach (Drawdown item in drawdowns)
            {
                ToolStripControl.Items.Insert(index, new DrawdownToolStripItem(index.ToString(),
                    item, DrawdownItem_OnClick));
                ++index;
            }
            SelectedIndex = ToolStripControl.Items.Count - 2;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Handle event for previous button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event arguments.</param>
        private void _previousButton_Click(object sender, EventArgs e)
        {
            // More than three items means at least one drawdown item exists.
            if (ToolStripControl.Items.Count > 3)
            {
                // Walks backward and stops before "<" at index 0. From "All" it starts at the last
                // drawdown, and drawdowns that are not IsSet are skipped. The checked item only
                // changes when Drawdown_Selected receives the published event.
                for (int i = this.SelectedIndex - 1; i > 0; i--)
                {
                    Drawdown drawdown = ((DrawdownToolStripItem)ToolStripControl.Items[i]).Drawdown;
                    if (drawdown.IsSet)
                    {
                        ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Publish(new DrawdownEventArgs(drawdown));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handle event for next button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event arguments.</param>
        private void _nextButton_Click(object sender, EventArgs e)
        {
            if (ToolStripControl.Items.Count > 3)
            {
                // Stops before "All" and ">", so pressing it while on "All" does nothing. For
                // example, with three drawdowns Count is 6, the drawdowns are at 1 to 3 and "All"
                // is at 4.
                for (int i = this.SelectedIndex + 1; i < ToolStripControl.Items.Count - 2; i++)
                {
                    Drawdown drawdown = ((DrawdownToolStripItem)ToolStripControl.Items[i]).Drawdown;
                    if (drawdown.IsSet)
                    {
                        ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Publish(new DrawdownEventArgs(drawdown));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handle event for all button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event arguments.</param>
        private void _allButton_Click(object sender, EventArgs e)
        {
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Publish(new DrawdownEventArgs(null));
        }

        /// <summary>
        /// An event handler for when a Drawdown has been added.
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        /// <remarks>Can't add to the off-screen item, have to set at the correct index.</remarks>
        public void Drawdown_Added(DrawdownEventArgs args)
        {
            // Position Index + 1 keeps "<" at 0, and the label is the 1-based drawdown number.
            int ddIndex = args.Drawdown.Index;
            var drawdown = new DrawdownToolStripItem((ddIndex + 1).ToString(), args.Drawdown, DrawdownItem_OnClick);

            if (ToolStripControl != null)
            {
                ToolStripControl.Items.Insert(ddIndex + 1, drawdown);
            }

            // Every addition reselects "All".
            SelectedIndex = ToolStripControl.Items.Count - 2;
        }

        /// <summary>
        /// An event handler for when Drawdowns have been added.
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        public void Drawdowns_Added(DrawdownsEventArgs args)
        {
            // Drawdowns are inserted one at a time, so each Index + 1 must not exceed the item
            // count at that moment, or Insert throws.
            foreach (Drawdown drawdown in args.Drawdowns)
            {
                Drawdown_Added(new DrawdownEventArgs(drawdown));
            }
        }

        /// <summary>
        /// An event handler for when a Drawdown has been removed.
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        public void Drawdown_Removed(DrawdownEventArgs args)
        {
            // The drawdown with Index k is the item at k + 1.
            int removed = args.Drawdown.Index + 1;
            ToolStripControl.Items.RemoveAt(removed);
            if (removed < _selectedIndex)
            {
                SelectedIndex = _selectedIndex - 1;
            }
            else if (removed == _selectedIndex)
            {
                SelectedIndex = ToolStripControl.Items.Count - 2;
            }
        }

        /// <summary>
        /// An event handler for when all the Drawdowns have been removed.
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        public void Drawdown_RemoveAll(DrawdownEventArgs args)
        {
            if (ToolStripControl.Items.Count > 3)
            {
                // There is no increment on purpose: each RemoveAt shifts the next drawdown down to
                // index 1. The loop ends when only "<", "All" and ">" remain.
                for (int i = 1; i < ToolStripControl.Items.Count - 2;)
                {
                    ToolStripControl.Items.RemoveAt(i);
                }
            }
            // "All" is back at index 1.
            SelectedIndex = ToolStripControl.Items.Count - 2;
        }

        /// <summary>
        /// An event handler for when a Drawdown is being updated.
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        private void Drawdown_Updated(DrawdownEventArgs args)
        {
            // Unset drawdowns are shown disabled, and the previous and next buttons also skip
            // them.
            ToolStripControl.Items[args.Drawdown.Index + 1].Enabled = args.Drawdown.IsSet;
        }

        /// <summary>
        /// An event handler for when a Drawdown is being active.
        /// </summary>
        /// <param name="args">Event Arguments.</param>
        private void Drawdown_Selected(DrawdownEventArgs args)
        {
            if (args.Drawdown == null)
            {
                // Null is what the "All" button publishes.
                SelectedIndex = ToolStripControl.Items.Count - 2;
            }
            else if (args.Drawdown.Test.TestType == TestType.Multiple && !args.Drawdown.IsSet)
            {
                // An unset drawdown of a Multiple test falls back to "All". For other test types,
                // an unset drawdown is still selected.
                SelectedIndex = ToolStripControl.Items.Count - 2;
            }
            else
            {
                SelectedIndex = args.Drawdown.Index + 1;
            }
        }

        /// <summary>
        /// Handle the button click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Event arguments.</param>
        public void DrawdownItem_OnClick(object sender, EventArgs e)
        {
            // Only drawdown items carry a Drawdown to publish, so other senders are ignored. The
            // checked state follows through Drawdown_Selected.
            if (sender is DrawdownToolStripItem)
            {
                ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Publish(new DrawdownEventArgs(((DrawdownToolStripItem)sender).Drawdown));
            }
        }

        /// <summary>
        /// Subscribe to events.
        /// </summary>
        private void SubscribeToEvents()
        {
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownAddedEvent>().Subscribe(Drawdown_Added);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownsAddedEvent>().Subscribe(Drawdowns_Added);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownRemovedEvent>().Subscribe(Drawdown_Removed);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownUpdatedEvent>().Subscribe(Drawdown_Updated);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Subscribe(Drawdown_Selected);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownResetEvent>().Subscribe(Drawdown_RemoveAll);
        }

        /// <summary>
        /// Unsubscribe to events.
        /// </summary>
        private void UnsubscribeToEvents()
        {
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownAddedEvent>().Unsubscribe(Drawdown_Added);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownsAddedEvent>().Unsubscribe(Drawdowns_Added);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownRemovedEvent>().Unsubscribe(Drawdown_Removed);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownUpdatedEvent>().Unsubscribe(Drawdown_Updated);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownSelectedEvent>().Unsubscribe(Drawdown_Selected);
            ((Services.Services)ServiceContainer.Instance).GetService<IEventAggregator>().GetEvent<DrawdownResetEvent>().Unsubscribe(Drawdown_RemoveAll);
        }

        /// <summary>
        /// Perform necessary disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Perform necessary disposal.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources;
        /// false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls do nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    // release managed resources
                    if (this.Control != null)
                    {
                        this.Control.Dispose();
                    }

                    // Stops aggregator events from reaching this instance after its tool strip has
                    // been disposed.
                    UnsubscribeToEvents();
                }

                _disposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion Public Methods
    }
}
