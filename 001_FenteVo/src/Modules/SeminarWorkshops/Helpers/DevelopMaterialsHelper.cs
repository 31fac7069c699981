/*
 * Backs the develop-materials view by building one command per material button and routing each
 * one to an injected IDevelopMaterialsDocumentHelper. The view and model go to the base class, and
 * the view then receives exercise defaults from ApplicationModel. Each click runs a
 * BusyActionCommand whose handler makes a single call on the document helper. Only the
 * presentation and evaluation-form handlers pass the model on. For every other button, the file
 * that opens depends entirely on which document helper the caller supplied, such as the
 * per-seminar instances created in IcsSeminarHelper's workflow.
 */
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.Utilities;
using System.Windows;
using Loya.Dameer;
using FenteVo.Modules.SeminarWorkshops;
using FenteVo.Modules.SeminarWorkshops.Documents.CmSeminar;
using System.Windows.Input;
using FenteVo.Source.UI;
using FenteVo.Source.Models;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class DevelopMaterialsHelper : BaseViewHelper<IDevelopMaterials, SwModel>
    {
        /// <summary>
        /// This is chosen by the caller and assigned only in the constructor, so it decides which
        /// seminar's files every handler below opens.
        /// </summary>
        private IDevelopMaterialsDocumentHelper docHelper;

        public DevelopMaterialsHelper(IDevelopMaterials view, IDevelopMaterialsDocumentHelper docHelper, SwModel model)
            : base(view, model)
        {
            // View is the view already handed to the base constructor, so this call relies on the
            // base having stored it before this body runs.
            View.SetDefaults(ApplicationModel.Exercise, ApplicationModel.ExerciseType);
            this.docHelper = docHelper;
            // Each command wraps one handler below. Command names do not match the document-helper
            // methods they reach: for example, PlanTemplate runs DisplayScPlanTemplate and
            // DocTemplate runs DisplayScDocumentationForm.
            PresentationClicked = new BusyActionCommand(HandlePresentationClicked);
            EvaluationFormClicked = new BusyActionCommand(HandleEvaluationFormClicked);
            IcsPositionClicked = new BusyActionCommand(HandleIcsPositionClicked);
            Ics207Clicked = new BusyActionCommand(HandleIcs207Clicked);
            TldHandout = new BusyActionCommand(HandleTldHandout);
            PlanTemplate = new BusyActionCommand(HandlePlanTemplate);
            ResultTemplate = new BusyActionCommand(HandleResultTemplate);
            DocTemplate = new BusyActionCommand(HandleDocTemplate);
            CustodyTemplate = new BusyActionCommand(HandleCustodyTemplate);
            ReportTemplate = new BusyActionCommand(HandleReportTemplate);
        }

        /// <summary>
        /// The current Model is passed through because some document helpers, such as the OS ones,
        /// pick a deck from its ObjectiveId.
        /// </summary>
        public void HandlePresentationClicked(object parameter)
        {
            docHelper.DisplayPresentation(Model);            
        }

        /// <summary>
        /// The evaluation form is generated from this Model, so its contents reflect the exercise
        /// as it stands when the button is clicked.
        /// </summary>
        public void HandleEvaluationFormClicked(object parameter)
        {
            docHelper.DisplayEvaluationForm(Model);            
        }
        
        public void HandleIcsPositionClicked(object parameter)
        {
            docHelper.DisplayIcsPosition();            
        }
        
        public void HandleIcs207Clicked(object parameter)
        {
            docHelper.DisplayIcs207();
        }
        
        public void HandleTldHandout(object parameter)
        {
            docHelper.DisplayTldHandout();
        }
        
        public void HandleResultTemplate(object parameter)
        {
            docHelper.DisplayScResultsForm();
        }
        
        public void HandleCustodyTemplate(object parameter)
        {
            docHelper.DisplayScCustodyForm();
        }
        
        public void HandleDocTemplate(object parameter)
        {
            docHelper.DisplayScDocumentationForm();
        }
        
        public void HandlePlanTemplate(object parameter)
        {
            docHelper.DisplayScPlanTemplate();
        }
        
        public void HandleReportTemplate(object parameter)
        {
            docHelper.DisplayScReportForm();
        }

        
        /// <summary>
        /// These are settable ICommand properties, so the view can bind its buttons to them by
        /// name.
        /// </summary>
        public ICommand PresentationClicked { get; set; }
        public ICommand EvaluationFormClicked { get; set; }
        public ICommand IcsPositionClicked { get; set; }
        public ICommand Ics207Clicked { get; set; }
        public ICommand TldHandout { get; set; }
        public ICommand PlanTemplate { get; set; }
        public ICommand ResultTemplate { get; set; }
        public ICommand DocTemplate { get; set; }
        public ICommand CustodyTemplate { get; set; }
        public ICommand ReportTemplate { get; set; }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
