/*
 * Modal popup window that opens centered over the application's main window, closes on request,
 * and detaches its data context when disposed.
 */
using System.Windows;

namespace FenteVo.Modules.Shared.Views
{
    /// <summary>
    /// Interaction logic for Ccs3d.xaml
    /// </summary>
    public partial class Ccs3d : IPopup
    {
        public Ccs3d()
        {
            InitializeComponent();
        }

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Blocks the caller until this window is closed.
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}
