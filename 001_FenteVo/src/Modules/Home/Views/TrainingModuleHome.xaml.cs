using System;
using System.Linq;
using System.Windows.Controls;
using ElroNix.Modules.Home.Helpers;
using ElroNix.Modules.Home.Models;

namespace FenteVo.Modules.Home.Views
{
    /// <summary>
    /// The training course: the current page, Next and Back, and a list of every page.
    /// </summary>
    public partial class TrainingModuleHome : UserControl, ITrainingModuleHome
    {
        private TrainingModuleHomeHelper helper;

        public TrainingModuleHome()
        {
            InitializeComponent();

            helper = new TrainingModuleHomeHelper(this, new TrainingModuleModel(PritavikScreen.TrainingModule));
            DataContext = helper;

            // Each page as the (key, section, "Section.Page") the helper's OverviewSelected takes.
            var model = helper.Model;
            var sections = new[]
            {
                Tuple.Create("Overview", model.OverviewList), Tuple.Create("Module1", model.Module1List), Tuple.Create("Module2", model.Module2List),
                Tuple.Create("Module3", model.Module3List), Tuple.Create("Module4", model.Module4List)
            };
            Pages.ItemsSource = sections.SelectMany(s => s.Item2.OrderBy(p => p.Key).Select(p => Tuple.Create(p.Key, s.Item1, s.Item1 + "." + p.Value))).ToList();
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}
