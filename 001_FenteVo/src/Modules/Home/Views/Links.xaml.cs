using System.Windows;
using FenteVo.Modules.Home.Helpers;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Home.Views
{
    /// <summary>
    /// The links popup opened from the main menu.
    /// </summary>
    public partial class Links : Window, IPopup
    {
        public Links()
        {
            InitializeComponent();
            DataContext = new LinksHelper();
        }

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowDialog();
        }

        /// <summary>
        /// A button with a Command does not close its dialog through IsCancel, so Home closes it
        /// here; the window keeps its DataContext, so the Home command still runs after this.
        /// </summary>
        private void Home_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public void ClosePopup()
        {
            Close();
            DataContext = null;
        }
    }
}
