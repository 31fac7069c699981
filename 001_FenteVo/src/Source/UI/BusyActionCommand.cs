/*
 * Runs the command's delegate on a BackgroundWorker thread, dispatching ShowBusyCursor before it
 * starts and HideBusyCursor when it ends, whether or not it failed.
 */
using System;
using FenteVo.Source.Events;
using System.ComponentModel;
using FenteVo.Source.Models;

namespace FenteVo.Source.UI
{
    public class BusyActionCommand : ActionCommand
    {
        public BusyActionCommand(Action<object> actionMethod)
           : base(actionMethod, true)
        {
        }
        public BusyActionCommand(Action<object> actionMethod, bool isExecutable)
            : base(actionMethod, isExecutable)
        {
        }

        public override void Execute(object parameter)
        {
            var backgroundWorker = new BackgroundWorker();

            // The enabled check inside the base Execute runs here, on the worker thread, so a
            // disabled command still shows and hides the cursor; the delegate must not touch UI
            // objects directly.
            backgroundWorker.DoWork += (o, ea) =>
            {
                    base.Execute(parameter);
            };

            backgroundWorker.RunWorkerCompleted += (o, ea) =>
            {
                EventDispatcher.DispatchEvent(new Event("HideBusyCursor"));
                if (ea.Error != null)
                {
                    // Rethrows the delegate's failure with its original stack trace, after the
                    // cursor is hidden.
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ea.Error).Throw();
                }
            };

            EventDispatcher.DispatchEvent(new Event("ShowBusyCursor"));

            backgroundWorker.RunWorkerAsync();
        }
    }

  
}
