/*
 * Registers a dispatcher handler so that UI-thread exceptions nobody caught are shown in an error
 * box, marked handled and logged.
 */
using FenteVo.Source.Utilities;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace FenteVo {

	public partial class App : Application {

		public App() {

			// HANDLE UNHANDLED ERRORS
			this.Dispatcher.UnhandledException += OnDispatcherUnhandledException;

		}

		#region Error handling

		private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e) {

			String message = String.Format("An unhandled exception occurred: {0}", e.Exception.Message);
			MessageBox.Show(message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);

			// Marking it handled keeps the application from terminating once the error box closes.
			e.Handled = true;
			FileLogger.Instance.Log(e.Exception);

		}

		#endregion
	}

}
