using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Utility.Helpers;
using FenteVo.Modules.Utility.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Utility.Views
{
    /// <summary>
    /// Adds a response plan of a chosen type, or edits the title and description of one. Its
    /// buttons call the helper's methods, since the helper assigns no Save or Cancel commands.
    /// </summary>
    public partial class AddEditResponsePlan : UserControl, IAddEditResponsePlan
    {
        private AddEditResponsePlanHelper helper;

        public AddEditResponsePlan(UtilityProfilesModel model)
        {
            InitializeComponent();
            model.NewResponsePlan = new PritavikResponsePlan();
            helper = new AddEditResponsePlanHelper(this, model);
            DataContext = helper;
        }

        private void AddSave_Click(object sender, RoutedEventArgs e)
        {
            var plan = helper.Model.NewResponsePlan;
            // No type chosen leaves 0, which the validator refuses.
            plan.ResponsePlanTypeId = AddSop.IsChecked == true ? (int)ResponsePlanType.Sop : AddCmp.IsChecked == true ? (int)ResponsePlanType.Cmp : 0;
            helper.AddResponsePlan(plan);
        }

        private void UpdateSave_Click(object sender, RoutedEventArgs e)
        {
            var plan = PlanList.SelectedItem as PritavikResponsePlan;
            if (plan == null)
            {
                MessageBox.Show("Please select the response plan to update.", "Information");
                return;
            }
            helper.UpdateResponsePlanTitle(plan, NewTitle.Text);
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            helper.HandleCancel();
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}
