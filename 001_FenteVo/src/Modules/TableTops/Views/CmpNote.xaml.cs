/*
 * Modal popup window that centers itself on the application's main window when shown, and drops
 * its DataContext once closed.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpNote : Window, IPopup
    {
        public CmpNote()
        {
            InitializeComponent();
        }

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks the caller until this window closes.
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();

            DataContext = null;
        }
    }
}
