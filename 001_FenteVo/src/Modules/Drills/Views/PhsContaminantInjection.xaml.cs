/*
 * Code-behind for a contaminant injection view that binds to a PhsContaminantInjectionHelper built
 * from the model and service.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsContaminantInjection.xaml
    /// </summary>
    public partial class PhsContaminantInjection : UserControl, IPhsContaminantInjection
    {
        public PhsContaminantInjection(PhsDrillModel model, IPhsDrillService service)
        {
            this.InitializeComponent();
            // No field keeps the helper, so DataContext is its only reference from this view.
            DataContext = new PhsContaminantInjectionHelper(this, model, service);
        }

        #region IView Implementation

        public void Dispose()
        {
            // Clearing DataContext detaches the bindings from the helper.
            this.DataContext = null;
        }

        #endregion
    }
}
