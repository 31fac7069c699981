/*
 * Shows a modal WPF window centered over the application's main window: DisplayPopup opens it and
 * ClosePopup shuts it.
 */
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.UI;
using System.Windows;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for PhsNote.xaml
    /// </summary>
    public partial class PhsNote : Window, IPopup
    {
        public PhsNote()
        {
            this.InitializeComponent();
        }

        public void DisplayPopup()
        {
            // The owner must be set before ShowDialog so that CenterOwner has a window to center
            // on.
            this.Owner = Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.ShowDialog();
        }

        public void ClosePopup()
        {
            this.Close();
        }
    }
}
