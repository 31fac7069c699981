/*
 * Code-behind for a hazard-condition entry control. The constructor pairs a helper with this view
 * and a fresh model, then makes the helper the data context, so the bindings reach the helper.
 */
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.UI;
using System.Windows;
using System.Windows.Controls;

namespace FenteVo.Modules.Shared.Views
{
    /// <summary>
    /// Interaction logic for AddHazardCondition.xaml
    /// </summary>
    public partial class AddHazardCondition : UserControl, IAddHazardCondition
    {
        private AddHazardConditionHelper helper;

        public AddHazardCondition()
        {
            this.InitializeComponent();
            helper = new AddHazardConditionHelper(this, new AddHazardConditionModel());
            this.DataContext = helper;
        }

        /// <summary>
        /// Disposes the helper first, then detaches it by clearing the data context.
        /// </summary>
        public void Dispose()
        {
            helper.Dispose();
            this.DataContext = null;
        }
    }
}
