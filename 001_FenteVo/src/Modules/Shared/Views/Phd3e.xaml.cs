using System.Windows;
using FenteVo.Modules.Shared.Helpers;
using System.Windows.Controls;

namespace FenteVo.Modules.Shared.Views
{
    public partial class Phs3e : Window, IPopup
    {

        // Constructor for Phs3e
        public Phs3e()
        {
            // Initialize window components
            InitializeComponent();
        }


        // Opens modal window (Phs3e) after assigning starting window and location
        public void DisplayPopup()
        {
            // Window is opened on the startup window
            this.Owner = System.Windows.Application.Current.MainWindow;
            // and in the center of the startup window
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Shows Phs3e window as a modal (focus is lost to the Phs3e window)
            this.ShowDialog();
        }

        // Closes modal window (Phs3e)
        public void ClosePopup()
        {
            // Closing ends the ShowDialog call in DisplayPopup, so its caller resumes. A closed
            // WPF window cannot be shown again, so a new Phs3e is needed to reopen the popup.
            // Closing does not clear DataContext; only Dispose does.
            this.Close();
        }

        // Disposes of Phs3e by clearing its datacontext
        public void Dispose()
        {
            // Sets the dataContext object associated with the Phs3e to null
            this.DataContext = null;
        }

    }
}
