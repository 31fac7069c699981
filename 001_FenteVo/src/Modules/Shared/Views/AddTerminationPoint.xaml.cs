/*
 * Code-behind for a termination-point entry control. The constructor passes the exercise type id
 * into a new model, pairs it with this view in a helper, and makes that helper the data context
 * for binding.
 */
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.UI;
using System.Windows;
using System.Windows.Controls;

namespace FenteVo.Modules.Shared.Views
{
    /// <summary>
    /// Interaction logic for AddTerminationPoint.xaml
    /// </summary>
    public partial class AddTerminationPoint : UserControl, IAddTerminationPoint
    {
        private AddTerminationPointHelper helper;

        public AddTerminationPoint(int exerciseTypeId)
        {
            this.InitializeComponent();
            helper = new AddTerminationPointHelper(this, new AddTerminationPointModel(exerciseTypeId));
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
