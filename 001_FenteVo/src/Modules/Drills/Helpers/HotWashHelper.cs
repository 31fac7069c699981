/*
 * Backs the hot wash step. The constructor sets the view's defaults for the current exercise type,
 * and each handler passes the model to one report display method of the document helper.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.Windows;
using System.Windows.Input;


namespace FenteVo.Modules.Drills.Helpers
{
    public class HotWashHelper : BaseViewHelper<IHotWash, DrillModel>
    {
        IAfterActionReportDocumentHelper docHelper;

        public HotWashHelper(IHotWash view, DrillModel model)
            : base(view, model)
        {
            // The defaults depend on ApplicationModel.ExerciseType, so it must be set before this
            // helper is created.
            view.SetDefaults(ApplicationModel.ExerciseType);
        }

        public void HandleAARClicked(object parameter)
        {

            docHelper.DisplayActionReport(Model);
        }
        public void HandleScOrRpAARClicked(object parameter)
        {
            docHelper.DisplayScActionReport(Model);
        }

        public void HandleLabAARClicked(object parameter)
        {

            docHelper.DisplayScLabActionReport(Model);

        }

        public ICommand AARClicked { get; set; }
        public ICommand ScOrRpAARClicked { get; set; }
        public ICommand LabAARClicked { get; set; }
    }
}
