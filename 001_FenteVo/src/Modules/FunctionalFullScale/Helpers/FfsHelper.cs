/*
 * Builds and maintains the step workflow for a Functional or Full Scale exercise and keeps the
 * model's role and inject flags in line with the chosen participants and component alerts.
 * CreateWorkflow adds the fixed steps, then UpdateWorkflow strips and re-inserts the optional
 * alert, site characterization and laboratory steps from the model's current alerts and checked
 * objectives. When a step is saved, AfterNextStepCompleted rebuilds the workflow if alert data may
 * have changed and re-marks completion state by step id. Leaving the participants step triggers
 * UpdateRoleFlags. Exercise type from ApplicationModel decides the exercise name in messages and
 * whether the review document is produced.
 */
using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Validators;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using System.Linq;
using FenteVo.Source.Events;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    /// <summary>
    /// Helper class for Ffs
    /// </summary>
    public class FfsHelper : BaseExerciseHelper<IFfs, FfsModel, FfsService, FfsModelValidator>
    {
        /// <summary>
        /// Set from Model only when the review document is requested, and then passed to
        /// ReviewDocument.
        /// </summary>
        private FfsModel model;

		#region constructors

        /// <summary>
        /// Creates a new instance of <see cref="FfsHelper"/> for a new
        /// Ffs exercise
        /// </summary>
        /// <param name="view">Parent view</param>
        public FfsHelper(IFfs view) : base(view) { }

        /// <summary>
        /// Creates a new instance of <see cref="FfsHelper"/> for an existing
        /// Ffs exercise
        /// </summary>
        /// <param name="view"></param>
        /// <param name="ffsId"></param>
        public FfsHelper(IFfs view, int ffsId, int step) : base(view, ffsId, step) 
		{
            // Passes the current step and the step after it to AfterPreviousStepCompleted; the
            // check below skips this on the Confirmation step (id 1000), the last step added in
            // CreateWorkflow.
            HighlightCurrentStep();
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Review scenario document
        /// </summary>
        protected override void ReviewScenarioDocument()
        {
            // Builds the review document from the model's current state.
            var documentHelper = new DocumentHelper();

            model = Model;
            // Any exercise type other than Full Scale or Functional returns without creating or
            // opening a document.
            if (ApplicationModel.ExerciseType != ExerciseType.FullScale && ApplicationModel.ExerciseType != ExerciseType.Functional)
            {
                return;
            }

            var ffsReviewDocument = new ReviewDocument(model);
            var articleFilePath = documentHelper.GetDocumentPath("FfsReviewDocument.docx");
            // The package must be written to the path before OpenDocument can open the file there.
            ffsReviewDocument.CreatePackage(articleFilePath);
            documentHelper.OpenDocument(articleFilePath);
        }

		#endregion

        #region overriden methods

        /// <summary>
        /// Step ids define identity, not position: dynamic steps 34–41 are later inserted by index,
        /// and other methods find steps through these ids.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            var workflow = new Workflow<ExerciseStep>();

            // With the fixed list below, indexes 0–5 hold ids 10, 20, 30, 31, 32 and 33, so index
            // 6 is the slot right after Component Alert Times.
            workflow.AddStep(new ExerciseStep(10, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            workflow.AddStep(new ExerciseStep(20, "2. Identify Utility Response Procedures", new IdentifyResponseProcedures(Model)));
            workflow.AddStep(new ExerciseStep(30, "3. Develop Exercise Scenario", new ExerciseScenario(Model)));
            workflow.AddStep(new ExerciseStep(31, "Component Alert Selection", new ComponentAlertSelection(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(32, "Contaminant Details", new IdentifyContaminant(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(33, "Component Alert Times", new ComponentAlertTimes(Model, Service), 2));

            workflow.AddStep(new ExerciseStep(50, "4. Identify Participants", new IdentifyParticipants(Model, Service)));
            workflow.AddStep(new ExerciseStep(60, "5. Set Exercise Date and Time", new SetDateTime(Model)));
            workflow.AddStep(new ExerciseStep(70, "6. Prepare Exercise Documents", new PrepareDocuments(new PrepareDocumentsDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(80, "7. Conduct the Controller and Evaluator Orientation", new ControllerEvaluatorOrientation(Model)));
            workflow.AddStep(new ExerciseStep(85, "8. Conduct the Exercise", new ConductingExercise(new ConductingExerciseDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(90, "9. Conduct the Hot Wash", new HotWash(Model)));
            workflow.AddStep(new ExerciseStep(95, "10. Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(new AfterActionReportDocumentHelper(), Model)));
            
            // Confirmation is added last, so it ends the workflow; its title joins ExerciseName
            // with " Exercise", for example "Functional Exercise".
            workflow.AddStep(new ExerciseStep(1000, "1000. Confirmation", new Confirmation(ExerciseName + " Exercise"), false, false, false));

            // Dynamic steps are inserted only after every fixed step exists, because their
            // positions depend on index 6 and on the index of step 50.
            UpdateWorkflow(workflow);
            // Role and inject flags are computed once here as well, so a loaded exercise starts
            // with flags that match its participants and alerts.
            UpdateRoleFlags();
            return workflow;
        }

        private void UpdateWorkflow(Workflow<ExerciseStep> workflow)
        {
            // Removing first lets this run repeatedly without stacking copies of the optional
            // steps each time the workflow is rebuilt.
            RemoveAllDynamicSteps(workflow);
            AddDynamicSteps(workflow);
        }

        /// <summary>
        /// Inserts alert steps 34–39 after step 33 and steps 40–41 before step 50, based on the
        /// model's alerts and checked objectives.
        /// </summary>
        private void AddDynamicSteps(Workflow<ExerciseStep> workflow)
        {
            //// Component alert information
            var componentAlerts = Model.PritavikFfsComponentAlerts;
            // Alerts are processed in descending id order and each is inserted at index 6, pushing
            // earlier inserts later. For alerts 10 and 30: PHS (36) goes to index 6, then WQM (34)
            // goes to index 6 and PHS moves to 7, giving ascending order.
            foreach (PritavikFfsComponentAlert pritavikFfsComponentAlert in componentAlerts.OrderByDescending(x => x.ComponentAlertId).ToList())
            {
                switch (pritavikFfsComponentAlert.ComponentAlertId)
                {
                    // Alert ids 10 to 60 map to step ids 34 to 39; any other alert id adds no
                    // step.
                    case 10: 
                        //// WQM alert information step
                        workflow.InsertStep(6, new ExerciseStep(34, "WQM Alert Information", new WqmAlertInformation(Model, Service), 2));
                        break;
                    case 20:
                        //// CCS alert information step
                        workflow.InsertStep(6, new ExerciseStep(35, "CCS Alert Information", new CcsAlertInformation(Model, Service), 2));
                        break;
                    case 30:
                        //// PHS alert information step
                        workflow.InsertStep(6, new ExerciseStep(36, "PHS Alert Information", new PhsAlertInformation(Model, Service), 2));
                        break;
                    case 40:
                        //// ESM alert information step
                        workflow.InsertStep(6, new ExerciseStep(37, "ESM Alert Information", new EsmAlertInformation(Model, Service), 2));
                        break;
                    case 50:
                        //// SCE alert information step
                        workflow.InsertStep(6, new ExerciseStep(38, "SCE Alert Information", new ScEvidenceInformation(Model, Service), 2));
                        break;
                    case 60:
                        //// Other alert information step

                        if (!workflow.ContainsStep(x => x.Id == 39))
                        {
                            // The existence check means several alerts with id 60 still produce
                            // one Other Alert Information step.
                            workflow.InsertStep(6, new ExerciseStep(39, "Other Alert Information", new OtherAlertInformation(Model, Service), 2));
                        }
                        break;
                }
            }

            //// Site characterization step
            if (Model.Objectives.FirstOrDefault(x => x.IsChecked && (x.Id == 117 || x.Id == 169)) != null)
            {
                // Step 50 is never removed by RemoveAllDynamicSteps, so its index is found here;
                // inserting at that index puts step 40 directly before Identify Participants.
                int siteCharaterizationIndex = workflow.GetIndexOf(x => x.Id == 50);
                workflow.InsertStep(siteCharaterizationIndex, new ExerciseStep(40, "Site Characterization Information", new CmSiteCharaterization(Model, Service), 2));
            }

            //// Laboratory sample analysis step
            if (Model.Objectives.FirstOrDefault(x => x.IsChecked && (x.Id == 118 || x.Id == 170)) != null)
            { 
                // Index of step 50 is looked up again after step 40 may have been inserted, so
                // step 41 lands after 40 and still before 50.
                int siteCharaterizationIndex = workflow.GetIndexOf(x => x.Id == 50);
                workflow.InsertStep(siteCharaterizationIndex, new ExerciseStep(41, "Laboratory Sample Analysis Information", new CmLaboratorySample(Model, Service), 2));
            }
        }

        private void RemoveAllDynamicSteps(Workflow<ExerciseStep> workflow)
        {
            // Ids 34–41 cover every step AddDynamicSteps can insert; fixed step ids are not in
            // this list.
            int[] previousDynamicSteps = { 34, 35, 36, 37, 38, 39, 40, 41 };
            foreach (var i in previousDynamicSteps)
            {
                RemoveStep(workflow, i);
            }
        }

        private void RemoveStep(Workflow<ExerciseStep> workflow, int id)
        {
            // The existence check makes removal of an absent id a no-op, since most dynamic steps
            // are usually not present.
            if (workflow.ContainsStep(x => x.Id == id))
            {
                workflow.RemoveStep(x => x.Id == id);
            }
        }

        /// <summary>
        /// Default HighLight Curent Step
        /// </summary>
        private void HighlightCurrentStep()
        {
            // The workflow already has a current step here because the base constructor received
            // the saved step.
            var currentStep = Workflow.GetCurrentStep();
            if (currentStep.Id != 1000)
                AfterPreviousStepCompleted(currentStep, Workflow.GetStep(Workflow.CurrentStep + 1), true);
        }

        /// <summary>
        /// After next step completed
        /// </summary>
        /// <param name="previousStep">Previous step</param>
        /// <param name="currentStep">Current step</param>
        /// <param name="isSaveMode">Save mode</param>
        protected override void AfterNextStepCompleted(ExerciseStep previousStep, ExerciseStep currentStep,
                                          bool isSaveMode)
        {
            // Ids of the alert information steps, whose saving can be followed by a change in
            // which alert steps are needed.
            var componentAlertStepId = new[] { 34, 35, 36, 37, 38, 39 };

            if (isSaveMode)
            {
                // Rebuilding runs only when saving from Component Alert Selection (31), Component
                // Alert Times (33) or an alert step, since those are where alert-driven steps can
                // change.
                if (previousStep.Id == 31 ||
                    previousStep.Id == 33 ||
                    componentAlertStepId.Contains(previousStep.Id))
                {
                    // The rebuild replaces dynamic steps with new objects and loses their flags,
                    // so completion state is set again below by id.
                    UpdateWorkflow(Workflow);
                    // Every existing step with an id from 33 up to, but not including, the current
                    // id is marked completed. Moving from 39 to 40 marks 33–39; ids with no step,
                    // like 38 when no SCE alert exists, return null and are skipped.
                    for (var i = 33; i < currentStep.Id; i++)
                    {
                        var step = Workflow.GetStep(x => x.Id == i);
                        if (step != null)
                        {
                            step.IsCompleted = true;
                            step.IsCurrent = false;
                        }
                    }
                    // The current step is fetched again by id, since the object passed in may have
                    // been replaced by the rebuild.
                    var currentExcersiseStep = Workflow.GetStep(x => x.Id == currentStep.Id);
                    currentExcersiseStep.IsCompleted = false;
                    currentExcersiseStep.IsCurrent = true;
                }

                // Leaving Identify Participants (50) recomputes role flags, because that step
                // changes the participant lists read by UpdateRoleFlags.
                if (previousStep.Id == 50)
                {
                    UpdateRoleFlags();
                }
            }
        }

        protected override void AfterPreviousStepCompleted(ExerciseStep currentStep, ExerciseStep nextStep,
                                           bool isSaveMode)
        {
           
        }

      
        #endregion

        #region public properties

        /// <summary>
        /// Home message
        /// </summary>
        protected override string HomeMessage
        {
            // ExerciseName is empty for other exercise types, so the message then reads with no
            // name between "Your" and "Exercise".
            get { return string.Format("Your {0} Exercise may have not been saved. Do you want to save it before proceeding?", ExerciseName); }
        }

        /// <summary>
        /// SaveMessage
        /// </summary>
        protected override string SaveMessage
        {
            get { return string.Format("Your {0} Exercise was successfully saved in the database.", ExerciseName); }
        }

        /// <summary>
        /// ExerciseName
        /// </summary>
        private string ExerciseName
        {
            get
            {
                // Only the two exercise types this helper handles have a display name; this value
                // feeds the messages and the Confirmation title.
                if (ApplicationModel.ExerciseType == ExerciseType.FullScale)
                {
                    return "Full Scale";
                }
                else if (ApplicationModel.ExerciseType == ExerciseType.Functional)
                {
                    return "Functional";
                }
                return string.Empty;
            }
        }

        #endregion

        #region public methods

        public override void ReloadExercise(int exerciseId, int step)
        {
            // The event carries a new Ffs view built for the given exercise and step in its
            // "Content" attribute, and EventDispatcher passes it to whatever handles
            // "ReplaceMainContent".
            Event replaceMainContentEvent = new Event("ReplaceMainContent");
            replaceMainContentEvent.Attributes["Content"] = new Ffs(exerciseId, step);
            EventDispatcher.DispatchEvent(replaceMainContentEvent);
        }

        #endregion

        #region Role Flags
        /// <summary>
        /// Recomputes every checklist and inject flag from scratch from the two participant lists
        /// and the component alerts, so calling it again gives the same result for the same model.
        /// </summary>
        public void UpdateRoleFlags()
        {
            // All flags are cleared first, so a role or alert removed since the last call no
            // longer leaves its flag set.
            Model.CCSupervisorCheckListEnabled = false;
            Model.CSRepresentativeCheckListEnabled = false;
            Model.DWSupervisorCheckListEnabled = false;
            Model.WQFTechnicianCheckListEnabled = false;
            Model.WQFSupervisorCheckListEnabled = false;
            Model.WUERMCheckListEnabled = false;
            Model.ScadaCheckListEnabled = false;
            Model.UtilitySPCheckListEnabled = false;

            Model.AdminSectionCheckListEnabled = false;
            Model.IncidentCommanderCheckListEnabled = false;
            Model.PlanningSectionCheckListEnabled = false;
            Model.OperationSectionCheckListEnabled = false;
            Model.LogisticsSectionCheckListEnabled = false;
            Model.OpSectionChiefCheckListEnabled = false;
            Model.LiaisonOfficerCheckListEnabled = false;
            Model.LabSupervisorCheckListEnabled = false;
            Model.PublicInfoOfficerCheckListEnabled = false;
            Model.SafetyOfficerCheckListEnabled = false;

            Model.CcsInjectEnabled = false;
            Model.WqmInjectEnabled = false;
            Model.PhsInjectEnabled = false;
            Model.EsmInjectEnabled = false;

            // A service is created here only when none is set, because GetRole below needs one.
            if (Service == null)
            {
                Service = new FfsService(UnitOfWorkFactory.CreateUnitOfWork());
            }
            PritavikRole pritavikRole;
            
            // Role ids in this loop and the next are matched one branch per participant; a role id
            // not listed leaves every flag unchanged.
            foreach (ParticipantRoleViewModel participantmodel in Model.UtilityCompSpecPersonnels)
            {
                // Each participant is resolved to a role through the service, and only the role's
                // Id is used.
                pritavikRole = Service.GetRole(participantmodel);
                if (pritavikRole.Id == 95) //CCSupervisor role
                {
                    Model.CCSupervisorCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 96) //CSRepresentative role
                {
                    Model.CSRepresentativeCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 94) //DWSupervisor role
                {
                    Model.DWSupervisorCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 97) //WQFTechinician role
                {
                    Model.WQFTechnicianCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 92) //WQFSupervisor role
                {
                    Model.WQFSupervisorCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 99) //WUERMConsultant role
                {
                    Model.WUERMCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 93) //SCADA role
                {
                    Model.ScadaCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 124) //UtilitySP Consultant role
                {
                    Model.UtilitySPCheckListEnabled = true;
                }
            }
            foreach (ParticipantRoleViewModel participantmodel in Model.UtilityIncCmdSysPersonnels)
            {
                pritavikRole = Service.GetRole(participantmodel);
                // Two role ids can enable the same checklist, for example 120 or 121 both enable
                // the admin section checklist.
                if (pritavikRole.Id == 120 || pritavikRole.Id == 121) //Incd Admin/Advisor Role
                {
                    Model.AdminSectionCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 112) // Incd Commander Lead / Deputy Role
                {
                    Model.IncidentCommanderCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 116 || pritavikRole.Id == 117) // Planning Section / Laboratory Supervisor Role
                {
                    // Role 117 enables two checklists: the planning section one here and the lab
                    // supervisor one just below.
                    Model.PlanningSectionCheckListEnabled = true;
                    if (pritavikRole.Id == 117)
                    {
                        Model.LabSupervisorCheckListEnabled = true;
                    }
                }
                else if (pritavikRole.Id == 115) // Operations Section Role
                {
                    Model.OperationSectionCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 118 || pritavikRole.Id == 119) // Logistics Section/Sampling Advisor Role
                {
                    Model.LogisticsSectionCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 114) // Operations Section Chief Roled
                {
                    Model.OpSectionChiefCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 123) // Liaison Officer role
                {
                    Model.LiaisonOfficerCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 113) // Public Info Officer Role
                {
                    Model.PublicInfoOfficerCheckListEnabled = true;
                }
                else if (pritavikRole.Id == 122) // Osafety Officer Role
                {
                    Model.SafetyOfficerCheckListEnabled = true;
                }
            }
            // Only alerts 10, 20, 30 and 40 have inject flags; alerts 50 and 60 enable no inject.
            foreach (PritavikFfsComponentAlert componentAlert in Model.PritavikFfsComponentAlerts)
            {
                // Alert ids here match the ones used in AddDynamicSteps, so an alert that adds an
                // information step also enables its inject where one exists.
                if (componentAlert.ComponentAlertId == 20) // CCSSystem
                {
                    Model.CcsInjectEnabled = true;
                }
                else if (componentAlert.ComponentAlertId == 30) // PHS System
                {
                    Model.PhsInjectEnabled = true;
                }
                else if (componentAlert.ComponentAlertId == 10) // WQM System
                {
                    Model.WqmInjectEnabled = true;
                }
                else if (componentAlert.ComponentAlertId == 40) // ESM System
                {
                    Model.EsmInjectEnabled = true;
                }
            }
        }
        #endregion
    }
}
