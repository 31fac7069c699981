/*
 * Code-behind for a popup window shown modally and centered on the application's main window
 * through the IPopup calls.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for EsmNote.xaml
    /// </summary>
    public partial class EsmNote : IPopup
    {
        public EsmNote()
        {
            InitializeComponent();
        }

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            // Centering relies on the Owner set just above.
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();
        }
    }
}
