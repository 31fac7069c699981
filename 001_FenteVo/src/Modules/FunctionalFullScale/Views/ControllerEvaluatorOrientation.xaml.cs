/*
 * Hosts the controller/evaluator orientation step: the constructor builds the markup, then passes
 * this view and the shared FfsModel to a helper that becomes the binding source.
 */
using FenteVo.Source.UI;
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Helpers;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for ControllerEvaluatorOrientation.xaml
    /// </summary>
    public partial class ControllerEvaluatorOrientation : UserControl, IControllerEvaluatorOrientation
    {
        ControllerEvaluatorOrientationHelper helper;

        public ControllerEvaluatorOrientation(FfsModel model)
        {
            InitializeComponent();
            helper = new ControllerEvaluatorOrientationHelper(this, model);
            DataContext = helper;
        }

        public void Dispose()
        {
            // Clearing DataContext detaches the bindings from the helper; nothing else is released
            // here.
            DataContext = null;
        }
    }
}
