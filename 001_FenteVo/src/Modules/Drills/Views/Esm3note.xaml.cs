/*
 * Shows this window as a modal popup centered over the application's main window, at a fixed 600
 * by 300 size.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for Esm3note.xaml
    /// </summary>
    public partial class Esm3note :IPopup
    {
        public Esm3note()
        {
            InitializeComponent();
        }

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // The size is forced here before ShowDialog blocks, replacing whatever size the window
            // had before it opened.
            this.Width = 600;
            this.Height = 300;
            ShowDialog();
        }

        public void ClosePopup()
        {
            // Unlike the scenario note popup, the data context is left in place after closing.
            Close();
        }
    }
}
