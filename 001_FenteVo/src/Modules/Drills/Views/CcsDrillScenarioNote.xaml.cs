/*
 * Shows this window as a modal popup centered over the application's main window, and clears its
 * data context when closed.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for CcsDrillScenarioNote.xaml
    /// </summary>
    public partial class CcsDrillScenarioNote :IPopup
    {
        public CcsDrillScenarioNote()
        {
            InitializeComponent();
        }

        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks the caller until the window closes, so Owner and the startup
            // location have to be set first.
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();
            // Runs after Close, so bindings lose their source only once the window is shut.
            DataContext = null;
        }
    }
}
