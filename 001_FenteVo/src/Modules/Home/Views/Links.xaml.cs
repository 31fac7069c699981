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

        public void ClosePopup()
        {
            Close();
            DataContext = null;
        }
    }
}
