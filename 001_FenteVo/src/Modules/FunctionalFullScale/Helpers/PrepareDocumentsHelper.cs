/*
 * Connects the prepare-documents view to document generation through commands. The constructor
 * keeps the injected document helper and asks the view to set its defaults for
 * ApplicationModel.ExerciseType. It then wraps each Handle method in a BusyActionCommand stored in
 * a matching ICommand property. Each handler ignores its command parameter and passes the shared
 * Model to one Display method on the helper. Whatever the model holds when the command runs is
 * what ends up in the generated file. The master inject handler is the one case that passes no
 * model.
 */
using System.Windows.Input;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    /// <summary>
    /// The view and Model come from BaseViewHelper; this class adds the document helper, the
    /// handlers and their command properties.
    /// </summary>
    public class PrepareDocumentsHelper : BaseViewHelper<IPrepareDocuments, FfsModel>
    {
        /// <summary>
        /// Injected rather than created, unlike in ReviewScenarioHelper, so any
        /// IPrepareDocumentsDocumentHelper can be supplied through the constructor.
        /// </summary>
        private IPrepareDocumentsDocumentHelper docHelper;

        public PrepareDocumentsHelper(IPrepareDocuments view, IPrepareDocumentsDocumentHelper docHelper, FfsModel model)
            : base(view, model)
        {
            this.docHelper = docHelper;
            // Runs before any command exists and uses ApplicationModel.ExerciseType rather than a
            // value from the FfsModel parameter.
            view.SetDefaults(ApplicationModel.ExerciseType);

            // Each property gets a new command wrapping its handler; the setters are public, so a
            // later assignment replaces the wrapper built here.
            AdministrationSection = new BusyActionCommand(HandleAdministrationSection);
            IncidentCommander = new BusyActionCommand(HandleIncidentCommander);
            LiaisonOfficer = new BusyActionCommand(HandleLiaisonOfficer);
            LogisticsSection = new BusyActionCommand(HandleLogisticsSection);
            OperationsSectionChief = new BusyActionCommand(HandleOperationsSectionChief);
            LaboratorySupervisor = new BusyActionCommand(HandleLaboratorySupervisor);
            PlanningSection = new BusyActionCommand(HandlePlanningSection);
            OperationsSection = new BusyActionCommand(HandleOperationsSection);
            PublicInformationOfficer = new BusyActionCommand(HandlePublicInformationOfficer);
            SafetyOfficer = new BusyActionCommand(HandleSafetyOfficer);

            ContactCenterSupervisor = new BusyActionCommand(HandleContactCenterSupervisor);
            ScadaOperator = new BusyActionCommand(HandleScadaOperator);
            CustomerServiceRepresentative = new BusyActionCommand(HandleCustomerServiceRepresentative);
            WaterQualitySupervisor = new BusyActionCommand(HandleWaterQualitySupervisor);
            DistributionWorkSupervisor = new BusyActionCommand(HandleDistributionWorkSupervisor);
            WaterQualityFieldTechnician = new BusyActionCommand(HandleWaterQualityFieldTechnician);
            Wuerm = new BusyActionCommand(HandleWuerm);
            UtilitySecurityPersonnel = new BusyActionCommand(HandleUtilitySecurityPersonnel);
            CcsOsAlertInjects = new BusyActionCommand(HandleCcsOsAlertInjects);
            PhsOsAlertInjects = new BusyActionCommand(HandlePhsOsAlertInjects);
            WqmOsAlertInjects = new BusyActionCommand(HandleWqmOsAlertInjects);
            EsmOsAlertInjects = new BusyActionCommand(HandleEsmOsAlertInjects);

            CmInjects = new BusyActionCommand(HandleCmInjects);
            // The master inject command reaches DisplayMasterInject, which opens an existing
            // spreadsheet instead of building one from the model.
            MasterInject = new BusyActionCommand(HandleMasterInject);

            PlayerHandout = new BusyActionCommand(HandlePlayerHandout);
            ObserverHandout = new BusyActionCommand(HandleObserverHandout);
            ControllerAndEvaluatorHandbook = new BusyActionCommand(HandleControllerAndEvaluatorHandbook);

            FunctionalExPlan = new BusyActionCommand(HandleFunctionalExPlan);
            FullScaleExPlan = new BusyActionCommand(HandleFullScaleExPlan);

            Msel = new BusyActionCommand(HandleMsel);
        }

        /// <summary>
        /// Handlers take an object parameter to fit the command's delegate but never read it; the
        /// document depends only on Model.
        /// </summary>
        public void HandleAdministrationSection(object parameter)
        {
            docHelper.DisplayAdministrationSection(Model);
        }

        public void HandleIncidentCommander(object parameter)
        {
            docHelper.DisplayIncidentCommander(Model);
        }

        public void HandleLiaisonOfficer(object parameter)
        {
            docHelper.DisplayLiaisonOfficer(Model);
        }

        public void HandleLogisticsSection(object parameter)
        {
            docHelper.DisplayLogisticsSection(Model);
        }

        public void HandleOperationsSectionChief(object parameter)
        {
            docHelper.DisplayOperationsSectionChief(Model);
        }

        public void HandleLaboratorySupervisor(object parameter)
        {
            docHelper.DisplayLaboratorySupervisor(Model);
        }

        public void HandlePlanningSection(object parameter)
        {
            docHelper.DisplayPlanningSection(Model);
        }

        public void HandleOperationsSection(object parameter)
        {
            docHelper.DisplayOperationsSection(Model);
        }

        public void HandlePublicInformationOfficer(object parameter)
        {
            // Calls DisplaysPublicInformationOfficer, the helper member spelled with Displays.
            docHelper.DisplaysPublicInformationOfficer(Model);
        }

        public void HandleSafetyOfficer(object parameter)
        {
            docHelper.DisplaySafetyOfficer(Model);
        }

        /// <summary>
        /// Command properties for the checklist handlers above, all assigned in the constructor.
        /// </summary>
        public ICommand AdministrationSection { get; set; }
        public ICommand IncidentCommander { get; set; }
        public ICommand LiaisonOfficer { get; set; }
        public ICommand LogisticsSection { get; set; }
        public ICommand OperationsSectionChief { get; set; }
        public ICommand LaboratorySupervisor { get; set; }
        public ICommand PlanningSection { get; set; }
        public ICommand OperationsSection { get; set; }
        public ICommand PublicInformationOfficer { get; set; }
        public ICommand SafetyOfficer { get; set; }
        //os
        public void HandleContactCenterSupervisor(object parameter)
        {
            // Handlers in this group follow the same pattern, passing Model to the Display method
            // with the same role name.
            docHelper.DisplayContactCenterSupervisor(Model);
        }

        public void HandleScadaOperator(object parameter)
        {
            docHelper.DisplayScadaOperator(Model);
        }

        public void HandleCustomerServiceRepresentative(object parameter)
        {
            docHelper.DisplayCustomerServiceRepresentative(Model);
        }

        public void HandleWaterQualitySupervisor(object parameter)
        {
            docHelper.DisplayWaterQualitySupervisor(Model);
        }

        public void HandleDistributionWorkSupervisor(object parameter)
        {
            docHelper.DisplayDistributionWorkSupervisor(Model);
        }

        public void HandleWaterQualityFieldTechnician(object parameter)
        {
            docHelper.DisplayWaterQualityFieldTechnician(Model);
        }

        public void HandleWuerm(object parameter)
        {
            // HandleWuerm forwards to DisplayWuerm, which builds WUERMChecklist.
            docHelper.DisplayWuerm(Model);
        }

        public void HandleUtilitySecurityPersonnel(object parameter)
        {
            docHelper.DisplayUtilitySecurityPersonnel(Model);
        }

        public ICommand ContactCenterSupervisor { get; set; }
        public ICommand ScadaOperator { get; set; }
        public ICommand CustomerServiceRepresentative { get; set; }
        public ICommand WaterQualitySupervisor { get; set; }
        public ICommand DistributionWorkSupervisor { get; set; }
        public ICommand WaterQualityFieldTechnician { get; set; }
        public ICommand Wuerm { get; set; }
        public ICommand UtilitySecurityPersonnel { get; set; }

        /// <summary>
        /// Alert inject handlers; each passes Model to the helper, which writes a prefixed file
        /// such as CCS_AlertInjects.docx.
        /// </summary>
        public void HandleCcsOsAlertInjects(object parameter)
        {
            docHelper.DisplayCcsOsAlertInjects(Model);
        }

        public void HandlePhsOsAlertInjects(object parameter)
        {
            // The helper member has a double s, DisplayPhsOsAlertInjectss, while this handler and
            // its command do not; the Wqm handler below is the same.
            docHelper.DisplayPhsOsAlertInjectss(Model);
        }

        public void HandleWqmOsAlertInjects(object parameter)
        {
            docHelper.DisplayWqmOsAlertInjectss(Model);
        }

        public void HandleEsmOsAlertInjects(object parameter)
        {
            docHelper.DisplayEsmOsAlertInjects(Model);
        }

        public ICommand CcsOsAlertInjects { get; set; }
        public ICommand PhsOsAlertInjects { get; set; }
        public ICommand WqmOsAlertInjects { get; set; }
        public ICommand EsmOsAlertInjects { get; set; }
        // Shared

        public void HandleCmInjects(object parameter)
        {
            // Produces ConsequenceManagement_Injects.docx from Model through DisplayCmInjects.
            docHelper.DisplayCmInjects(Model);
        }

        public ICommand CmInjects { get; set; }

        public void HandleMasterInject(object parameter)
        {
            // No Model is passed: the spreadsheet is opened as it stands, so changes to the model
            // do not affect it.
            docHelper.DisplayMasterInject();
        }

        public ICommand MasterInject { get; set; }

        public void HandlePlayerHandout(object parameter)
        {
            // The handouts, the handbook, both exercise plans and the MSEL below use the same
            // pattern, with one helper call each.
            docHelper.DisplayPlayerHandout(Model);
        }

        public void HandleObserverHandout(object parameter)
        {
            docHelper.DisplayObserverHandout(Model);
        }

        public ICommand PlayerHandout { get; set; }
        public ICommand ObserverHandout { get; set; }

        public void HandleControllerAndEvaluatorHandbook(object parameter)
        {
            docHelper.DisplayControllerAndEvaluatorHandbook(Model);
        }

        public ICommand ControllerAndEvaluatorHandbook { get; set; }

        public void HandleFunctionalExPlan(object parameter)
        {
            docHelper.DisplayFunctionalExPlan(Model);
        }

        public void HandleFullScaleExPlan(object parameter)
        {
            // The functional and full-scale plans have separate commands, and running one does not
            // generate the other.
            docHelper.DisplayFullScaleExPlan(Model);
        }

        public ICommand FunctionalExPlan { get; set; }
        public ICommand FullScaleExPlan { get; set; }

        public void HandleMsel(object parameter)
        {
            docHelper.DisplayMsel(Model);
        }

        public ICommand Msel { get; set; }

        private void FfsPropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Adds nothing beyond base.Dispose; the injected document helper is not released here.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
