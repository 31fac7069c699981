using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for ExerciseScenario.xaml
    /// </summary>
    public partial class ExerciseScenario : UserControl, IExerciseScenario
    {
        public ExerciseScenario(FfsModel model)
        {
            InitializeComponent();
            // Unlike the other steps, the model itself is the DataContext, so paths such as
            // Ffs.Location resolve on FfsModel.
            DataContext = model;
        }

        public void Dispose()
        {
            DataContext = null;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A new popup is created on every click.
            IPopup popup = new ExerciseScenarioNote();
            popup.DisplayPopup();
        }
    }
}
