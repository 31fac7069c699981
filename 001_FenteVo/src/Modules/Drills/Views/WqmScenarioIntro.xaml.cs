using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    ///     Interaction logic for WqmScenarioIntro.xaml
    /// </summary>
    public partial class WqmScenarioIntro : UserControl, IWqmScenarioIntro
    {
        /// <summary>
        ///     Initializes a new instance of
        ///     <see cref="WqmScenarioIntro"/> class.
        /// </summary>
        public WqmScenarioIntro(WqmDrillModel model)
        {
            this.InitializeComponent();
            // Binds straight to the shared model with no helper in between.
            this.DataContext = model;
        }

        /// <summary>
        ///     When the object is no longer used, the object is disposed
        /// </summary>
        public void Dispose()
        {
            // Detaches the bindings from the shared model.
            this.DataContext = null;
        }
    }
}
