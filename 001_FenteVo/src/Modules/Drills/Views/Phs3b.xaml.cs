/*
 * Code-behind for a modal popup. DisplayPopup centers it over the main window and blocks until it
 * closes, and ClosePopup closes it.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for Phs3b.xaml
    /// </summary>
    public partial class Phs3b : IPopup
    {

        public Phs3b()
        {
            InitializeComponent();
         }
        #region IPopup Members

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();
            // Clearing DataContext after Close drops the window's reference to whatever object its
            // bindings used.
            DataContext = null;
        }

        #endregion
    }
}
