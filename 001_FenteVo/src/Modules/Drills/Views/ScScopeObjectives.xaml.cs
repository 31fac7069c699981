/*
 * User control for picking a drill's scope from five radio-button options, bound to a
 * ScScopeObjectivesHelper built from this view, the drill model and the service. Its public
 * methods let whoever holds the view fill each option's description, lock all options, or clear
 * the selection. Each method works on the fixed controls named Option1 to Option5 and RadioButton1
 * to RadioButton5. Dispose only removes the binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Validators;


namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScScopeObjectives.xaml
    /// </summary>
    public partial class ScScopeObjectives : UserControl, IScScopeObjectives
    {
        private ScScopeObjectivesHelper helper;

        public ScScopeObjectives(ScDrillModel model, IScDrillService service)
        {
            InitializeComponent();

            helper = new ScScopeObjectivesHelper(this, model, service);
            this.DataContext = helper;
        }

        /// <summary>
        /// Maps each of the five ScScope values to its own description block, in order from Option1
        /// to Option5. For example, LaboratorySampleAnalysis writes to Option3Description. Any
        /// other value leaves every description unchanged.
        /// </summary>
        public void DisplayScopeDescription(ScScope scope, string description)
        {
            if (scope == ScScope.UtilitySiteCharacterization)
            {
                this.Option1Description.Text = description;
            }
            else if (scope == ScScope.UtilityResponsePartnerAgencySiteCharacterization)
            {
                this.Option2Description.Text = description;
            }
            else if (scope == ScScope.LaboratorySampleAnalysis)
            {
                this.Option3Description.Text = description;
            }
            else if (scope == ScScope.UtilitySiteCharacterizationAndLaboratorySampleAnalysis)
            {
                this.Option4Description.Text = description;
            }
            else if (scope == ScScope.UtilityResponsePartnerAgencySiteCharacterizationAndLaboratorySampleAnalysis)
            {
                this.Option5Description.Text = description;
            }
        }

        /// <summary>
        /// Disables all five radio buttons and greys their labels so the options look read-only.
        /// The checked state is left as it is, so the current choice stays visible.
        /// </summary>
        public void DisableScopeOptions()
        {
            this.RadioButton1.IsEnabled = false;
            this.RadioButton2.IsEnabled = false;
            this.RadioButton3.IsEnabled = false;
            this.RadioButton4.IsEnabled = false;
            this.RadioButton5.IsEnabled = false;
            this.Option1Label.Foreground = new SolidColorBrush(Colors.Gray);
            this.Option2Label.Foreground = new SolidColorBrush(Colors.Gray);
            this.Option3Label.Foreground = new SolidColorBrush(Colors.Gray);
            this.Option4Label.Foreground = new SolidColorBrush(Colors.Gray);
            this.Option5Label.Foreground = new SolidColorBrush(Colors.Gray);
        }

        /// <summary>
        /// Clears the checked state of all five radio buttons but leaves them enabled.
        /// </summary>
        public void UncheckScopeOptions()
        {
            RadioButton1.IsChecked = false;
            RadioButton2.IsChecked = false;
            RadioButton3.IsChecked = false;
            RadioButton4.IsChecked = false;
            RadioButton5.IsChecked = false;
        }

        public void Dispose()
        {
            this.DataContext = null;
        }
    }
}
