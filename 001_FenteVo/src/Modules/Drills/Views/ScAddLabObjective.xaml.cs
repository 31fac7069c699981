/*
 * Hosts a user control bound to a ScAddLabObjectiveHelper that works on a newly constructed
 * ScAddLabObjectiveModel.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScAddLabObjective.xaml
    /// </summary>
    public partial class ScAddLabObjective : UserControl, IScAddLabObjective
    {
        private readonly ScAddLabObjectiveHelper helper;

        public ScAddLabObjective()
        {
            InitializeComponent();
            // The model is created here rather than passed in, so each control instance starts
            // from its own model.
            helper = new ScAddLabObjectiveHelper(this, new ScAddLabObjectiveModel());
            DataContext = helper;
        }

        public void Dispose()
        {
            // The helper is disposed before the binding to it is cleared.
            helper.Dispose();
            DataContext = null;
        }
    }
}
