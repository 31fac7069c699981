/*
 * Runs the step-by-step workflow of a CMP tabletop exercise. It builds a fixed list of steps, then
 * splices in scenario steps chosen from the model's component alerts and checked objectives. It
 * also works out which role checklists and alert injects are enabled. CreateWorkflow builds the
 * list and calls UpdateWorkflow and UpdateRoleFlags. UpdateWorkflow always strips every dynamic
 * step before re-adding them, so it can run again after a save, and AfterNextStepCompleted reruns
 * it when leaving an alert-related step. The model is state that all of these read and
 * UpdateRoleFlags writes.
 */
using System;
using System.Linq;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
	public class CmpTtxHelper : TtxHelper<ICmpTtx, CmpTtxModel, CmpTtxService, CmpTtxModelValidator>
	{
		/// <summary>
		/// Used only by UpdateRoleFlags to look up personnel roles; the second constructor leaves
		/// it null, so UpdateRoleFlags creates one on demand.
		/// </summary>
		private CmpTtxService service;
		
		public CmpTtxHelper(ICmpTtx view)
			: base(view, ExerciseType.CmpTtx)
		{
			service = new CmpTtxService(UnitOfWorkFactory.CreateUnitOfWork());
		}

		/// <summary>
		/// Opens the exercise with the given id at the given step, then runs HighlightCurrentStep
		/// on the rebuilt workflow.
		/// </summary>
		public CmpTtxHelper(ICmpTtx view, int ttxId, int step)
			: base(view, ttxId, ExerciseType.CmpTtx, step)
		{
			HighlightCurrentStep();
		}

		protected override Workflow<ExerciseStep> CreateWorkflow()
		{
			// Steps are found by id, not position, elsewhere in this class. Ids 34 to 41 are left
			// free for dynamic steps. The fixed list puts ids 10, 20, 30, 31, 32 and 33 at indexes
			// 0 to 5 and id 50 at index 6, which is where AddDynamicSteps inserts alert steps.
			Workflow<ExerciseStep> workflow = new Workflow<ExerciseStep>();

            workflow.AddStep(new ExerciseStep(10, "1. Identify Objectives",
                new IdentifyObjectives(Model, Service), true));
			workflow.AddStep(new ExerciseStep(20, "2. Identify Utility Response Procedures",
				new IdentifyResponseProcedures(Model)));
			workflow.AddStep(new ExerciseStep(30, "3. Develop TTX Scenario",
				new CmpScenarioIntro(Model)));
            workflow.AddStep(new ExerciseStep(31, "Component Alert Selection", 
                new CmpComponentAlertSelection(Model, Service), 2));
			workflow.AddStep(new ExerciseStep(32, "Contaminant Details",
				new CmpIdentifyContaminant(Model, Service), 2));
			workflow.AddStep(new ExerciseStep(33, "Component Alert Times",
				new CmpComponentAlertTimes(Model, Service), 2));
			workflow.AddStep(new ExerciseStep(50, "4. Identify Participants", 
                new IdentifyParticipants(Model, Service)));
			workflow.AddStep(new ExerciseStep(60, "5. Set TTX Date and Time", 
                new SetDateTime(Model)));
			workflow.AddStep(new ExerciseStep(70, "6. Prepare TTX Documents", 
                new PrepareDocuments(Model)));
			workflow.AddStep(new ExerciseStep(85, "7. Conduct the TTX",
				new ConductTtx(Model)));
			workflow.AddStep(new ExerciseStep(90, "8. Conduct the Hot Wash",
				new HotWash(Model)));
			workflow.AddStep(new ExerciseStep(95, "9. Prepare the After Action Report and Conduct the After Action Conference", 
                new AfterActionReport(Model)));
            workflow.AddStep(new ExerciseStep(1000, "1000. Confirmation", 
                new Confirmation("CMP Exercise"), false, false, false));

			// Dynamic steps and role flags depend on the loaded model, so they are applied before
			// the workflow is returned.
			UpdateWorkflow(workflow);
			UpdateRoleFlags();

			return workflow;
		}

		private void UpdateWorkflow(Workflow<ExerciseStep> workflow)
		{
			// Removing first makes the rebuild repeatable: running it twice yields the same steps,
			// not duplicates, and restores index 6 as the slot right after step 33.
			RemoveAllDynamicSteps(workflow);
			AddDynamicSteps(workflow);
		}

		private void AddDynamicSteps(Workflow<ExerciseStep> workflow)
		{
            // Each alert step goes in at index 6, so later inserts push earlier ones down, and
            // descending order leaves them ascending. Example: alerts 10 and 30 are visited as 30
            // then 10. Step 36 goes in at 6, then step 34 at 6 moves 36 to 7, giving 33, 34, 36,
            // 50.
            var componentAlerts = this.Model.PritavikTtxCmComponentAlerts.OrderByDescending(x=>x.ComponentAlertId).ToList();
            foreach (var componentAlert in componentAlerts)
            {
                // Alert ids 10 to 60 map to steps 34 to 39; any other id adds no step.
                switch (componentAlert.ComponentAlertId)
                {
                    case 10:
                        workflow.InsertStep(6, new ExerciseStep(34, "WQM Alert Information",
                            new CmpWqmAlertInformation(this.Model, this.Service), 2));
                        break;
                    case 20:
                        workflow.InsertStep(6, new ExerciseStep(35, "CCS Alert Information",
                            new CmpCcsAlertInformation(this.Model, this.Service), 2));
                        break;
                    case 30:
                        workflow.InsertStep(6, new ExerciseStep(36, "PHS Alert Information",
                            new CmpPhsAlertInformation(this.Model, this.Service), 2));
                        break;
                    case 40:
                        workflow.InsertStep(6, new ExerciseStep(37, "ESM Alert Information",
                           new CmpEsmAlertInformation(this.Model, this.Service), 2));
                        break;
                    case 50:
                        workflow.InsertStep(6, new ExerciseStep(38, "SCE Alert Information",
                            new CmpScEvidenceInformation(this.Model, this.Service), 2));
                        break;
                    case 60:
                        // Only the Other alert checks for an existing step 39, so repeated entries
                        // with id 60 add it once.
                        if (!workflow.ContainsStep(x => x.Id == 39))
                            workflow.InsertStep(6, new ExerciseStep(39, "Other Alert Information",
                            new CmpOtherAlertInformation(this.Model, this.Service), 2));
                        break;
                }
            }

            var objectiveSiteCharaterization = this.Model.Objectives.FirstOrDefault(x => x.IsChecked && x.Id == 245);
            var objectiveLabSample = this.Model.Objectives.FirstOrDefault(x => x.IsChecked && x.Id == 246);

            if (objectiveSiteCharaterization != null)
            {
                // Inserting at step 50's current index puts the new step just before Identify
                // Participants and after any alert steps.
                var c = workflow.GetIndexOf(x => x.Id == 50);
                workflow.InsertStep(c, new ExerciseStep(40, "Site Characterization Information",
                            new CmpSiteCharaterization(this.Model, this.Service), 2));
            }

            if (objectiveLabSample != null)
            {
                // Recomputed because the previous insert moved step 50 down one place; this puts
                // step 41 after step 40.
                var c = workflow.GetIndexOf(x => x.Id == 50);
                workflow.InsertStep(c, new ExerciseStep(41, "Laboratory Sample Analysis Information",
                            new CmpLaboratorySample(this.Model, this.Service), 2));
            }
		}

		private void RemoveAllDynamicSteps(Workflow<ExerciseStep> workflow)
		{
			// Covers both the alert steps (34 to 39) and the objective steps (40, 41), which are
			// all the ids AddDynamicSteps can add.
			int[] ids = new int[] { 34, 35, 36, 37, 38, 39,40,41};
            foreach (var id in ids)
                this.RemoveStep(workflow, id);
		}

        private void RemoveStep(Workflow<ExerciseStep> workflow, int id)
        {
            if (workflow.ContainsStep(x => x.Id == id))
            {
                workflow.RemoveStep(x => x.Id == id);
            }
        }

		private void HighlightCurrentStep()
		{
			ExerciseStep currentStep = Workflow.GetCurrentStep();

            // Confirmation is added last and dynamic steps always go before step 50, so it stays
            // the final step; skipping it keeps CurrentStep + 1 inside the list.
            if (currentStep.Id != 1000)
                AfterPreviousStepCompleted(currentStep,Workflow.GetStep(Workflow.CurrentStep + 1),true);
		}

		protected override void AfterNextStepCompleted(ExerciseStep previousStep, ExerciseStep currentStep, bool isSaveMode)
		{
			// Only saving moves can rebuild the workflow or refresh flags; unsaved moves leave
			// both unchanged.
			if (isSaveMode)
			{
                int[] dynamicSteps = new int[] {34,35,36,37,38,39};

                // Leaving alert selection, alert times or an alert information step rebuilds the
                // dynamic steps from the model. Steps 40 and 41 are not in this list, so leaving
                // them does not rebuild.
                if (previousStep.Id == 31 || previousStep.Id == 33 || dynamicSteps.Contains(previousStep.Id))
				{
                    this.UpdateWorkflow(this.Workflow);

                  
                    // The rebuild inserts new step objects, so progress is set again by id for
                    // every step from 33 up to just below the current one. Example: moving from 33
                    // to 34 marks only 33; moving from 39 to 50 marks whichever of 33 to 41 exist.
                    for (int i = 33; i < currentStep.Id; i++)
                    {
                        var step = Workflow.GetStep(x => x.Id == i);
                        if(step!=null)
                        {
                          step.IsCompleted = true;
                          step.IsCurrent = false;
                        }
                        
                    }

                    // Looked up by id because after the rebuild the workflow may hold a new
                    // instance rather than the currentStep argument.
                    var s = Workflow.GetStep(x => x.Id == currentStep.Id);
                    s.IsCompleted = false;
                    s.IsCurrent = true;
				}

                // Step 50 is Identify Participants; leaving it refreshes the checklist flags from
                // the current personnel list.
                if (previousStep.Id == 50)
                    UpdateRoleFlags();
			}
		}

		protected override void AfterPreviousStepCompleted(ExerciseStep currentStep, ExerciseStep nextStep, bool isSaveMode)
		{
		}

		protected override string HomeMessage
		{
			get
			{
				return string.Format("Your {0} Exercise may have not been saved. Do you want to save it before proceeding?",
					ExerciseName);
			}
		}

		protected override string SaveMessage
		{
			get
			{
				return string.Format("Your {0} Exercise was successfully saved in the database.", ExerciseName);
			}
		}

		private string ExerciseName
		{
			get
			{
				// Only FullScale and Functional give a name; any other exercise type puts an empty
				// name into both messages.
				switch (ApplicationModel.ExerciseType)
				{
					case ExerciseType.FullScale:
						return "Full Scale";
					case ExerciseType.Functional:
						return "Functional";
				}
				return string.Empty;
			}
		}

		public override void ReloadExercise(int exerciseId, int step)
		{
			// Swaps the main content for a fresh CmpTtx view opened at the given exercise and
			// step.
			Event reload = new Event("ReplaceMainContent");
			reload.Attributes["Content"] = new CmpTtx(exerciseId, step);
			EventDispatcher.DispatchEvent(reload);
		}

        public void UpdateRoleFlags()
        {
            // Every flag is cleared first, so a participant or alert removed since the last call
            // no longer leaves its flag set.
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

            // The second constructor never assigns this field, so it is created here the first
            // time it is needed.
            if (service == null)
            {
                service = new CmpTtxService(UnitOfWorkFactory.CreateUnitOfWork());
            }
            foreach (var item in Model.UtilityPersonnels)
            {
                var role = service.GetRole(item);
                // Role ids map to section checklists. Role 117 enables both the planning and the
                // lab supervisor checklists, and ids not listed enable nothing.
                if (role.Id == 120 || role.Id == 121)
                {
                    Model.AdminSectionCheckListEnabled = true;
                }
                else if (role.Id == 112)
                {
                    Model.IncidentCommanderCheckListEnabled = true;
                }
                else if (role.Id == 116 || role.Id == 117)
                {
                    Model.PlanningSectionCheckListEnabled = true;
                    if (role.Id == 117)
                    {
                        Model.LabSupervisorCheckListEnabled = true;
                    }
                }
                else if (role.Id == 115)
                {
                    Model.OperationSectionCheckListEnabled = true;
                }
                else if (role.Id == 118 || role.Id == 119)
                {
                    Model.LogisticsSectionCheckListEnabled = true;
                }
                else if (role.Id == 114)
                {
                    Model.OpSectionChiefCheckListEnabled = true;
                }
                else if (role.Id == 123)
                {
                    Model.LiaisonOfficerCheckListEnabled = true;
                }
                else if (role.Id == 113)
                {
                    Model.PublicInfoOfficerCheckListEnabled = true;
                }
                else if (role.Id == 122)
                {
                    Model.SafetyOfficerCheckListEnabled = true;
                }
            }

            // Alert ids 10, 20, 30 and 40 enable the WQM, CCS, PHS and ESM injects; ids 50 and 60
            // have no inject flag.
            foreach (var item in Model.PritavikTtxCmComponentAlerts)
            {
                if (item.ComponentAlertId == 20)
                {
                    Model.CcsInjectEnabled = true;
                }
                else if (item.ComponentAlertId == 30)
                {
                    Model.PhsInjectEnabled = true;
                }
                else if (item.ComponentAlertId == 10)
                {
                    Model.WqmInjectEnabled = true;
                }
                else if (item.ComponentAlertId == 40)
                {
                    Model.EsmInjectEnabled = true;
                }
            }
        }
	}
}
