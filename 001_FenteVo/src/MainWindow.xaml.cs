using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo {
	public partial class MainWindow : Window, IMainWindow, IDisposable {

		#region Private members

		private MainWindowHelper helper;

		#endregion

		#region Constructors

		/// <summary>
		/// A failure here is shown but not rethrown, so the window can open with no helper and no
		/// theme.
		/// </summary>
		public MainWindow() {

			try {

				// THEMING
				this.Resources = Application.LoadComponent(new Uri("WPFStyley_Sky4;Component/Themes/StandardTheme.xaml", UriKind.Relative)) as ResourceDictionary;
                InitializeComponent();
					
				helper = new MainWindowHelper(this);
				this.DataContext = helper;

			} catch (Exception ex) {
			
    			var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
				MessageBox.Show("Inner Message: " + message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
			
            }

		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Replaces the content of the current window with the provided
		/// user control.
		/// </summary>
		/// <param name="control">The user control that will replace the
		/// current content.</param>
		public void ReplaceMainContent(Control control) {

			mainContent.Content = control;
			// Menu and utility header depend on the shared application state, so they only show
			// once a utility is chosen.
			MainMenu.IsEnabled = ApplicationModel.IsUtilitySelected;

			UtilityName.Text = ApplicationModel.Utility != null ? ApplicationModel.Utility.UtilityName : String.Empty;
			UtilityBorder.Visibility = ApplicationModel.IsUtilitySelected ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

		}

		/// <summary>
		/// Replaces the current content with the provided user control; disposes of the
		/// current user control if it is an instance of an <see cref="IDisposable"/> object.
		/// </summary>
		/// <param name="control">The user control that will replace the current content.</param>
		public void ReplaceAndDisposeMainContent(Control control) {

			// The old control is disposed before it leaves the window, and the content is cleared
			// even when no new control is given.
			var currentMainContent = mainContent.Content;

			if (mainContent.Content is IDisposable)
				((IDisposable)currentMainContent).Dispose();
			mainContent.Content = null;
			
			if (control != null)
				ReplaceMainContent(control);

		}

		#endregion

		#region IMainWindow members

		/// <summary>
		/// Shows the busy indicator and focuses the window.
		/// </summary>
		public void ShowBusyCursor() {

			BusyIndicator.IsBusy = true;
			this.Focus();

		}

		/// <summary>
		/// Hides the busy indicator.
		/// </summary>
		public void HideBusyCursor() {
			BusyIndicator.IsBusy = false;
		}

		/// <summary>
		/// Closes the window; the closing handler disposes of all items
		/// held by the window.
		/// </summary>
		public void ShutdownApplication() {

			// Close goes through the exit prompt; the closing handler's Dispose closes the shared logger.
			Close();

		}

		#endregion

		/// <summary>
		/// Called from the closing handler, which ShutdownApplication reaches through Close; helper
		/// is null when the constructor failed, and then this throws.
		/// </summary>
		public void Dispose() {
			
			ReplaceAndDisposeMainContent(null);
			helper.Dispose();

			FileLogger.Instance.Dispose();
			DataContext = null;

		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {

			// Answering No cancels the close and leaves everything in place.
			MessageBoxResult result = MessageBox.Show("Are you sure you would like to exit the NORRELIX Exercise Development Toolbox?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Question);

			if (result == MessageBoxResult.No) {
				e.Cancel = true;
				return;
			}

			Dispose();

		}

		/// <summary>
		/// Menu > Exit goes through Close, as Ctrl+Q does, so the exit prompt appears.
		/// </summary>
		private void Exit_Click(object sender, RoutedEventArgs e) {
			Close();
		}

		private void Window_PreviewKeyDown(object sender, KeyEventArgs e) {

			// Ctrl+Q goes through Close, so the exit prompt still appears.
			var isCtrlKeyDown = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;
			var isQKeyDown = e.Key == Key.Q;

			if (isCtrlKeyDown && isQKeyDown)
				Close();

		}

	}

}
