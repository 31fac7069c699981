/*
 * A modal note window for the WQM scenario introduction, shown centred over the main window
 * through the IPopup methods.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// The note popup of the WQM scenario introduction.
    /// </summary>
    public partial class WqmNote : Window, IPopup
    {
        public WqmNote()
        {
            InitializeComponent();
        }

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the window closes.
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();
        }
    }
}
