/*
 * Code-behind for a modal popup with a fixed 600 by 300 size. DisplayPopup centers it over the
 * main window and blocks until it closes, and ClosePopup closes it.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for Phs3note.xaml
    /// </summary>
    public partial class Phs3note : IPopup
    {

        public Phs3note()
        {
            InitializeComponent();
        }

        #region IPopup Members

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // These are set after InitializeComponent, so they replace any Width and Height given
            // in the XAML.
            Width = 600;
            Height = 300;
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();
            DataContext = null;
        }

        #endregion
    }
}
