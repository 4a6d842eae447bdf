/*
 * Wraps an Action as an ICommand that can always execute and runs the action on each Execute,
 * ignoring the parameter.
 */
using System;
using System.Windows.Input;

namespace CtgGUI
{
    /// <summary>A command the CTG views' buttons run.</summary>
    internal class Command : ICommand
    {
        private readonly Action execute;

        public Command(Action execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// The accessors are empty because CanExecute never changes.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute();
    }
}
