/*
 * Adapts a delegate to WPF's ICommand, with a flag that gates execution and prompts bound controls
 * to re-query their enabled state whenever it is set.
 */
using System;
using System.Windows.Input;

namespace FenteVo.Source.UI
{
    public class ActionCommand : ICommand
    {
        private bool isExecutable;
        public event EventHandler CanExecuteChanged;

        private Action<object> actionMethod;
        public ActionCommand(Action<object> actionMethod)
            : this(actionMethod, true)
        {
        }
        public ActionCommand(Action<object> actionMethod, bool isExecutable)
        {
            this.actionMethod = actionMethod;
            this.isExecutable = isExecutable;
        }

        /// <summary>
        /// Ignores the parameter; the answer comes only from the flag.
        /// </summary>
        public virtual bool CanExecute(object parameter)
        {
            return this.isExecutable;
        }

        public virtual void Execute(object parameter)
        {
            // A disabled command does nothing when executed, without error.
            if (this.CanExecute(parameter))
            {
                this.actionMethod(parameter);
            }
        }

        public bool IsExecutable
        {
            get
            {
                return this.isExecutable;
            }
            set
            {
                this.isExecutable = value;
                // Copied to a local before the null check so a handler removed in between cannot
                // cause a null call; the event fires on every set, even to the same value.
                var handler = this.CanExecuteChanged;
                if (handler != null)
                    handler(this, new EventArgs());
            }
        }
    }
}
