/*
 * Backs the objective-selection view with an IdentifyObjectivesHelper built from the TtxModel and
 * ITtxService. It also exposes calls that adjust the prompt text for the exercise type and enable
 * or disable the objectives list. Dispose releases the helper before clearing the DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class IdentifyObjectives : IIdentifyObjectives
    {
        IdentifyObjectivesHelper helper;
        public IdentifyObjectives(TtxModel model, ITtxService service)
        {
            InitializeComponent();
            helper = new IdentifyObjectivesHelper(this, model, service);
            DataContext = helper;
        }

        public void SetDefaults(ExerciseType exerciseType)
        {
            // Only ScTtx replaces the prompt; any other exercise type keeps the text defined in
            // the XAML.
            if(exerciseType == ExerciseType.ScTtx)
            {
                ObjText.Text = "Depending on the scope previously selected, " +
                    "please select from the following site characterization and/or laboratory sample " +
                    "analysis objectives or add additional ones as appropriate.   ";
            }
        }

        public void EnableControls(bool enable)
        {
            // Disabling the list also disables the items inside it, so no objective can be changed
            // while enable is false.
            ObjectivesList.IsEnabled = enable;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}
