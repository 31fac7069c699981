/*
 * Shows step 1a of the SC tabletop, where one of five scopes is chosen. The helper, built from
 * this view, the model and the service, is the binding source. The view passes itself in, so the
 * helper can reach its methods that write a scope's description, lock the five radio buttons or
 * clear their checks. Dispose releases the helper and then drops the binding source.
 */
using System.Windows.Controls;
using System.Windows.Media;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Step "1a. Identify Scope" of the SC tabletop: the five scope options and their descriptions.
    /// </summary>
    public partial class ScScopeObjectives : UserControl, IScScopeObjectives
    {
        private ScScopeObjectivesHelper helper;

        public ScScopeObjectives(ScTtxModel model, IScTtxService service)
        {
            InitializeComponent();
            helper = new ScScopeObjectivesHelper(this, model, service);
            DataContext = helper;
        }

        public void DisplayScopeDescription(ScScope scope, string description)
        {
            // Each scope maps to one description block; a scope outside these five changes no
            // text.
            if (scope == ScScope.UtilitySiteCharacterization)
                Option1Description.Text = description;
            else if (scope == ScScope.UtilityResponsePartnerAgencySiteCharacterization)
                Option2Description.Text = description;
            else if (scope == ScScope.LaboratorySampleAnalysis)
                Option3Description.Text = description;
            else if (scope == ScScope.UtilitySiteCharacterizationAndLaboratorySampleAnalysis)
                Option4Description.Text = description;
            else if (scope == ScScope.UtilityResponsePartnerAgencySiteCharacterizationAndLaboratorySampleAnalysis)
                Option5Description.Text = description;
        }

        public void DisableScopeOptions()
        {
            foreach (RadioButton option in new[] { RadioButton1, RadioButton2, RadioButton3, RadioButton4, RadioButton5 })
            {
                option.IsEnabled = false;
                // A new gray brush replaces any foreground the option had, so it stays gray until
                // code sets another.
                option.Foreground = new SolidColorBrush(Colors.Gray);
            }
        }

        public void UncheckScopeOptions()
        {
            foreach (RadioButton option in new[] { RadioButton1, RadioButton2, RadioButton3, RadioButton4, RadioButton5 })
            {
                // Unchecking all five leaves no scope selected but does not re-enable options that
                // were disabled.
                option.IsChecked = false;
            }
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}
