/*
 * Code-behind for a popup shown modally over the application's main window; closing it also clears
 * its data context.
 */
using System.Windows;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for ExerciseScenarioNote.xaml
    /// </summary>
    public partial class ExerciseScenarioNote : IPopup
    {
        public ExerciseScenarioNote()
        {
            InitializeComponent();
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
            // Done after Close so the closed popup no longer references its bound data object.
            DataContext = null;
        }
    }
}
