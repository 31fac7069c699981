/*
 * Shows the utility's SOP and CMP response plans with a helper as binding source. The helper
 * receives this view, and the two update methods write a plan's description straight into its text
 * box.
 */
using System.Windows.Controls;
using FenteVo.Modules.Utility.Helpers;
using FenteVo.Modules.Utility.Models;

namespace FenteVo.Modules.Utility.Views
{
    /// <summary>
    /// The utility's SOP and CMP response plans: tick, describe, save, add or edit.
    /// </summary>
    public partial class ResponsePlan : UserControl, IResponsePlan
    {
        private ResponsePlanHelper helper;

        public ResponsePlan(UtilityProfilesModel model)
        {
            InitializeComponent();
            helper = new ResponsePlanHelper(this, model);
            DataContext = helper;
        }

        public void UpdateSopResponsePlan(string description)
        {
            SopDescription.Text = description;
        }

        public void UpdateCmpResponsePlan(string description)
        {
            CmpDescription.Text = description;
        }

        public void Dispose()
        {
            // Released before DataContext is cleared.
            helper.Dispose();
            DataContext = null;
        }
    }
}
