/*
 * Connects an after-action report view to a drill model. The view gets its defaults from
 * ApplicationModel.ExerciseType, and three commands pass the model to the injected document
 * helper: one for the main report, one for the Sc/Rp report and one for the lab report. Which
 * document each command produces, if any, depends on the helper implementation that was passed in.
 */
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
namespace FenteVo.Modules.Drills.Helpers
{
    public class AfterActionReportHelper : BaseViewHelper<IAfterActionReport, DrillModel>
    {
        private IAfterActionReportDocumentHelper docHelper;
        public AfterActionReportHelper(IAfterActionReport view, IAfterActionReportDocumentHelper docHelper, DrillModel model)
            : base(view, model) 
        {
            this.docHelper = docHelper;
            view.SetDefaults(ApplicationModel.ExerciseType);
            // Each handler ignores the command parameter and always passes Model, so the view
            // needs no binding for a parameter.
            AARClicked = new BusyActionCommand(HandleAARClicked);
            ScOrRpAARClicked = new BusyActionCommand(HandleScOrRpAARClicked);
            LabAARClicked = new BusyActionCommand(HandleLabAARClicked);
        }

        public void HandleAARClicked(object parameter)
        {
            this.docHelper.DisplayActionReport(Model);
        }

        public void HandleScOrRpAARClicked(object parameter)
        {
            this.docHelper.DisplayScActionReport(Model);
        }

        public void HandleLabAARClicked(object parameter)
        {
            this.docHelper.DisplayScLabActionReport(Model);
        }

        public ICommand AARClicked
        { get; set; }

        public ICommand ScOrRpAARClicked
        { get; set; }

        public ICommand LabAARClicked
        { get; set; }
    }
}
