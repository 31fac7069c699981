using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for Phs3a
    /// </summary>
    public partial class Phs3a : Window, IPopup
    {
        public Phs3a()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method can be used to show popup
        /// </summary>
        public void DisplayPopup()
        {
            // Set the owner before showing, because CenterOwner positions the window relative to
            // it.
            Owner = Application.Current.MainWindow;

            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // Blocks until the window closes, so this method returns only afterwards.
            ShowDialog();
        }

        /// <summary>
        /// This method can be used to close popup.
        /// </summary>
        public void ClosePopup()
        {
            Close();

            DataContext = null;
        }
    }
}
