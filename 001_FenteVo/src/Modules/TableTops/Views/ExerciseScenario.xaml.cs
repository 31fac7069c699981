/*
 * Binds the exercise scenario straight to the TtxModel and opens an ExerciseScenarioNote popup
 * from its button. Dispose clears the binding source.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class ExerciseScenario : IExerciseScenario
    {
        public ExerciseScenario(TtxModel model)
        {
            InitializeComponent();
            DataContext = model;
        }

        public void Dispose()
        {
            DataContext = null;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A fresh note popup is created on each click.
            Shared.Views.IPopup popup = new ExerciseScenarioNote();
            popup.DisplayPopup();
        }
    }
}
