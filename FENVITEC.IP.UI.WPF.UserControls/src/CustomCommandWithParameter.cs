/*
 * Command that passes a typed parameter to an action. Its can-execute check ignores the parameter
 * and returns true when no predicate was given, and re-query notifications come from WPF's
 * CommandManager.
 */
using System;
using System.Windows.Input;

namespace FENVITEC.IP.UI.WPF.UserControls
{
    public class CustomCommandWithParameter<T> : ICommand {
        private readonly Action<T> execute;
        private readonly Func<bool> canExecute;

        public CustomCommandWithParameter(Action<T> execute, Func<bool> canExecute) {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter) {
            return (canExecute == null || canExecute());
        }

        public void Execute(T parameter) {
            execute(parameter);
        }

        /// <summary>
        /// The parameter is ignored and null is passed on, because the predicate takes no
        /// arguments.
        /// </summary>
        bool ICommand.CanExecute(object parameter) {
            return CanExecute(null);
        }

        void ICommand.Execute(object parameter) {
            // The object parameter is cast to T, so a parameter of an unrelated type throws
            // InvalidCastException.
            Execute((T) parameter);
        }

        public event EventHandler CanExecuteChanged {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
