using FenteVo.Modules.Shared.Models;
using System;
using System.Windows;
using System.Windows.Input;
using System.Linq;
using System.Windows.Controls;


namespace FenteVo.Modules.Shared.Views
{
	/// <summary>
	/// Interaction logic for ParticipantForm.xaml
	/// </summary>
	public partial class ParticipantForm : Window, IParticipantForm
	{
		public ParticipantFormHelper helper = new ParticipantFormHelper();

		/// <summary>
		/// Defining the constructor;
		/// This method will initialize the components in the user-interface and
		/// setup the datacontext for the application
		/// </summary>
		public ParticipantForm()
		{
			InitializeComponent();

			this.helper.View = this;
			this.helper.Model = new ParticipantFormModel();
			this.DataContext = this.helper;
			// This only sets owner and centring and does not show the window. The caller must open
			// it with ShowDialog, because ClosePopup sets DialogResult, which WPF allows only on a
			// modal window.
			this.DisplayPopup();
		}

		/// <summary>
		/// Defining Method for Closing popup window.
		/// </summary>
		public void ClosePopup()
		{
			// DialogResult becomes true only when a participant was produced. Otherwise it stays
			// unset and the caller sees a cancel.
			if (this.helper.Model.Participant != null)
			{
				this.DialogResult = true;
			}

			Close();
		}

		/// <summary>
		/// Defining Method for Popup window.
		/// </summary>
		public void DisplayPopup()
		{
			this.Owner = Application.Current.MainWindow;
			this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
		}

		/// <summary>
		/// Defining the Method for pressing the "TAB" key from the keypad,
		/// which moves the focus on from certain fields to the next control.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Tab)
			{
				var uiElement = Keyboard.FocusedElement as UIElement; 
				// This is an exact type match, so controls derived from TextBox are not
				// redirected.
				if (uiElement != null && typeof(TextBox) == uiElement.GetType())
				{
					// Partner agency forms go Title to Agency and Email to Save. Other forms go
					// Division to Office and Email to Alter.
					if (helper.IsPartnerAgency)
					{
						// Next Focus Shift.
						if (((TextBox)uiElement).Name == "Title")
						{
							// next focus
							this.Dispatcher.BeginInvoke(new Action(() => Keyboard.Focus(this.Agency)),
								System.Windows.Threading.DispatcherPriority.Input);
						}
						else if (((TextBox)uiElement).Name == "Email")
						{
							this.Dispatcher.BeginInvoke(new Action(() => Keyboard.Focus(this.Save)),
								System.Windows.Threading.DispatcherPriority.Input);
						}
					}
					else
					{
						// Next Focus Shift.
						if (((TextBox)uiElement).Name == "Division")
						{
							// next focus
							this.Dispatcher.BeginInvoke(new Action(() => Keyboard.Focus(this.Office)),
								System.Windows.Threading.DispatcherPriority.Input);
						}
						else if (((TextBox)uiElement).Name == "Email")
						{
							this.Dispatcher.BeginInvoke(new Action(() => Keyboard.Focus(this.Alter)),
								System.Windows.Threading.DispatcherPriority.Input);
						}
					}
				}
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{

		}
	}
}
