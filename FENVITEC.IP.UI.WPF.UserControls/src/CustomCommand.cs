using System;
using System.Windows.Input;

namespace FENVITEC.IP.UI.WPF.UserControls
{
    /// <summary>
    /// The parameterless form of CustomCommandWithParameter: runs execute while canExecute answers
    /// true (always, when it is null).
    /// </summary>
    public class CustomCommand : ICommand {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public CustomCommand(Action execute, Func<bool> canExecute) {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter) {
            return (canExecute == null || canExecute());
        }

        public void Execute(object parameter) {
            execute();
        }

        public event EventHandler CanExecuteChanged {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
