/*
 * Shows a scenario note as a modal dialog centred over the main window, and clears its bound data
 * on close.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for ExerciseScenarioNote.xaml
    /// </summary>
    public partial class ExerciseScenarioNote  : IPopup
    {
        public ExerciseScenarioNote()
        {
            InitializeComponent();
        }

        #region IPopup Members

        public void DisplayPopup()
        {
            // Owner must be set before ShowDialog, or CenterOwner has no window to centre on.
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowDialog();
        }
        public void ClosePopup()
        {
            Close();
            // Drops the window's reference to its bound data after it closes.
            DataContext = null;
        }

        #endregion
    }
}
