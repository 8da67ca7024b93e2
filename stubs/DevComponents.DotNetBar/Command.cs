// Stand-in for DevComponents DotNetBar (not served by any registry here): commands.
using System;

namespace DevComponents.DotNetBar
{
    public interface ICommand
    {
        void Execute(ICommandSource source);
    }

    /// <summary>
    /// Something that runs a command: a button, or a carrier of the command's parameter.
    /// </summary>
    public interface ICommandSource
    {
        ICommand Command { get; set; }

        object CommandParameter { get; set; }
    }

    /// <summary>
    /// A command that many sources share. Executing it raises Executed with the source that ran it
    /// as the sender, or the command itself when no source is given.
    /// </summary>
    public class Command : ICommand
    {
        public event EventHandler Executed;

        /// <summary>
        /// Raised when Checked or Enabled changes, so the items bound to the command follow it.
        /// </summary>
        internal event EventHandler StateChanged;

        private bool _checked;
        private bool _enabled = true;

        public bool Checked
        {
            get { return _checked; }
            set { if (_checked != value) { _checked = value; OnStateChanged(); } }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { if (_enabled != value) { _enabled = value; OnStateChanged(); } }
        }

        public void Execute()
        {
            OnExecuted(this);
        }

        public void Execute(ICommandSource source)
        {
            OnExecuted(source);
        }

        private void OnExecuted(object sender)
        {
            if (_enabled && Executed != null)
                Executed(sender, EventArgs.Empty);
        }

        private void OnStateChanged()
        {
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }
    }
}
