/*
 * Shows a fixed-size modal window centred over the application's main window, and closes it on
 * request.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for Wqm3note.xaml
    /// </summary>
    public partial class Wqm3note : IPopup
    {
        public Wqm3note()
        {
            InitializeComponent();
        }

        public void DisplayPopup()
        {
            // Setting Owner is what lets CenterOwner place the dialog over the main window.
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            Width = 600;
            Height = 300;

            // Blocks the caller until the window is closed.
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();
        }
    }
}
