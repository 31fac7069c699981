/*
 * Drives the SC drill wizard by building its step list and keeping that list in line with the
 * chosen scope. CreateWorkflow adds fixed steps (ids 10 to 95, then 1000). When the saved drill
 * already has a scope, UpdateWorkflow inserts that scope's extra steps by list position. At run
 * time HandleEvent reacts to dispatcher events: choosing a scope rebuilds the extra steps, and the
 * lab objective events swap the main content to an add form and back. The two step hooks keep step
 * 10 or step 30 flagged as current while the user is inside the extra steps that follow it.
 */
using System;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Validators;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public class ScDrillHelper : DrillHelper<IScDrill, ScDrillModel, ScDrillService,
        ScDrillModelValidator>
    {
        /// <summary>
        /// Holds the add form that is shown in place of the current step while a lab objective is
        /// entered. It is null when no form is shown, and it is disposed and cleared when the back
        /// event arrives.
        /// </summary>
        private ScAddLabObjective addLabObjective;

        public ScDrillHelper(IScDrill view) : base(view, ExerciseType.ScDrill)
        {
        }


        /// <summary>
        /// HighlightCurrentStep reads Workflow, so it can only run after the base constructor. When
        /// the drill is reopened at a sub-step, it marks that sub-step's parent step as current.
        /// </summary>
        public ScDrillHelper(IScDrill view, int drillId, int step)
            : base(view, drillId, ExerciseType.ScDrill, step)
        {
            HighlightCurrentStep();
        }

        /// <summary>
        /// Each handler added here is removed in Dispose. Keep the two lists in step. The base
        /// calls this when it builds the steps and again when View → Save mode rebuilds them.
        /// </summary>
        protected override void CreateEventHandlers()
        {
            base.CreateEventHandlers();
            EventDispatcher.AddEventHandler("ScDrillScopeSelected", HandleEvent);
            EventDispatcher.AddEventHandler("ScDrillAddLabObjective", HandleEvent);
            EventDispatcher.AddEventHandler("ScBackToLabObjectives", HandleEvent);
        }

        /// <summary>
        /// One handler serves all three events registered in CreateEventHandlers and branches on
        /// the event name. Any other name falls through with no effect.
        /// </summary>
        private void HandleEvent(Event e)
        {
            if (e.Name == "ScDrillScopeSelected")
            {
                // Unboxing to int throws unless the attribute holds a boxed int.
                var scopeId = (int) e.Attributes["ScScopeId"];
                // Acts on the live Workflow, so the visible step list changes as soon as a scope
                // is picked.
                UpdateWorkflow(Workflow, scopeId);
            }
            else if (e.Name == "ScDrillAddLabObjective")
            {
                addLabObjective = new ScAddLabObjective();
                // The navigation buttons stay hidden while the add form covers the step. The back
                // branch below shows them again.
                Model.ButtonsVisibility = System.Windows.Visibility.Collapsed;
                View.ReplaceMainContent(addLabObjective);
            }
            else if (e.Name == "ScBackToLabObjectives")
            {
                Model.ButtonsVisibility = System.Windows.Visibility.Visible;
                // Restores the current step's own control, and the cast requires that control to
                // be a Control.
                View.ReplaceAndDisposeMainContent((System.Windows.Controls.Control)Workflow.GetCurrentStep().Step);

                // This is guarded because the back event can arrive when this helper never created
                // an add form.
                if(addLabObjective != null)
                {
                    addLabObjective.Dispose();
                    addLabObjective = null;
                }
            }
        }

        /// <summary>
        /// The fixed step ids leave gaps (10, 20, 30 and so on) that the inserted ids (11, 12, 31,
        /// 32, 35, 36, 39) fill. Insertion uses list positions, though, so the index arguments in
        /// UpdateWorkflow assume exactly this order of fixed steps.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            var workflow = new Workflow<ExerciseStep>();
            workflow.AddStep(new ExerciseStep(10, "1. Identify Scope and Objectives",
                new ScScopeObjectives(Model, Service), true));
            workflow.AddStep(new ExerciseStep(20, "2. Identify Utility Response Procedures",
                new IdentifyResponseProcedures(Model)));
            workflow.AddStep(new ExerciseStep(30, "3. Develop Drill Scenario",
                new ScScenarioIntro()));
            workflow.AddStep(new ExerciseStep(40, "4. Identify Participants",
                new IdentifyParticipants(Model, Service)));
            workflow.AddStep(new ExerciseStep(60, "5. Set Drill Date and Time",
                new SetDateTime(Model)));
            workflow.AddStep(new ExerciseStep(70, "6. Prepare the Drill Documents",
                new ScPrepareDocuments(new ScPrepareDocumentsDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(80, "7. Conduct the Drill",
                new ConductingDrill(new ScConductingDrillDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(90, "8. Conduct the Hot wash",
                new HotWash(Model)));
            workflow.AddStep(new ExerciseStep(95, "9. Prepare the After Action Report and Conduct the After Action Conference",
                new AfterActionReport(new ScHotWashDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(1000, "1000. Confirmation", 
                new Confirmation("SC Drill Exercise"), false, false, false));

            var scopeId = Model.ScDrillDetail.ScScopeId;
            if(scopeId.HasValue)
            {
                // Works on the local list that is being built and returned here, not on the
                // Workflow property.
                UpdateWorkflow(workflow, Model.ScDrillDetail.ScScopeId.Value);

                //disable mode or scope items based on the current scopeId
                Model.SetScScopesEnabledDisabled(Model.ScDrillDetail.ScScopeId.Value);
            }

            return workflow;
        }

        /// <summary>
        /// Each branch first removes all inserted steps, so the indexes count from the fixed list
        /// only. Scope 1 gives the order 10, 11, 20, 30, 31, 32, 39, 40. Scope 3 gives 10, 12, 20,
        /// 30, 35, 36, 40. Scope 4 gives 10, 11, 12, 20, 30, 31, 32, 39, 35, 36, 40. A scope id
        /// outside 1 to 5 leaves the list as it was, including any steps from an earlier scope.
        /// </summary>
        private void UpdateWorkflow(Workflow<ExerciseStep> workflow, int scopeId)
        {
            if (scopeId == 1)
            {
                RemoveAllDynamicSteps(workflow);

                AddIdentifyObjectives(workflow, 1);
                AddComponentAlert(workflow, 4);
                // Scopes 1 and 2 differ only in the title of this step, and scopes 4 and 5 differ
                // the same way.
                AddContaminant(workflow, 5, "Identify Contaminant");
                AddDrillTerminationPint(workflow, 6);
            }
            else if (scopeId == 2)
            {
                RemoveAllDynamicSteps(workflow);

                AddIdentifyObjectives(workflow, 1);
                AddComponentAlert(workflow, 4);
                AddContaminant(workflow, 5, "Identify Hazard Conditions, Contaminant & Response Partners");
                AddDrillTerminationPint(workflow, 6);
            }
            else if (scopeId == 3)
            {
                RemoveAllDynamicSteps(workflow);

                AddLabObjectives(workflow, 1);
                AddLabSample(workflow, 4);
                AddScLabTerminationPoint(workflow, 5);
            }
            else if (scopeId == 4)
            {
                RemoveAllDynamicSteps(workflow);

                AddIdentifyObjectives(workflow, 1);
                AddLabObjectives(workflow, 2);
                AddComponentAlert(workflow, 5);
                AddContaminant(workflow, 6, "Identify Contaminant");
                AddDrillTerminationPint(workflow, 7);
                AddLabSample(workflow, 8);
                AddScLabTerminationPoint(workflow, 9);
            }
            else if (scopeId == 5)
            {
                RemoveAllDynamicSteps(workflow);

                AddIdentifyObjectives(workflow, 1);
                AddLabObjectives(workflow, 2);
                AddComponentAlert(workflow, 5);
                AddContaminant(workflow, 6, "Identify Hazard Conditions, Contaminant & Response Partners");
                AddDrillTerminationPint(workflow, 7);
                AddLabSample(workflow, 8);
                AddScLabTerminationPoint(workflow, 9);
            }
        }

        private void AddIdentifyObjectives(Workflow<ExerciseStep> workflow, int index)
        {
            // Shares the title of step 10, so it reads as part of step 1.
            workflow.InsertStep(index, new ExerciseStep(11, "1. Identify Scope and Objectives",
                new IdentifyObjectives(Model, Service), false, false, false));
        }

        private void RemoveIdentifyObjectives(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 11);
        }

        private void AddLabObjectives(Workflow<ExerciseStep> workflow, int index)
        {
            workflow.InsertStep(index, new ExerciseStep(12, "1. Identify Scope and Objectives",
                new ScLabObjectives(Model), false, false, false));
        }

        private void RemoveLabObjectives(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 12);
        }
        
        private void AddComponentAlert(Workflow<ExerciseStep> workflow, int index)
        {
            workflow.InsertStep(index, new ExerciseStep(31, "Component Alert Selection",
                new ScComponentAlert(Model, Service), 2));
        }

        private void RemoveComponentAlert(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 31);
        }
        
        private void AddContaminant(Workflow<ExerciseStep> workflow, int index, string title)
        {
            workflow.InsertStep(index, new ExerciseStep(32, title,
                new ScContaminant(Model, Service), false, false, true, 2));
        }

        private void AddScLabTerminationPoint(Workflow<ExerciseStep> workflow, int index)
        {
            workflow.InsertStep(index, new ExerciseStep(36, "Lab Termination Point ",
                new ScLabTerminationPoint(Model, Service), false, false, true, 2));
        }

        private void AddLabSample(Workflow<ExerciseStep> workflow, int index)
        {
            workflow.InsertStep(index, new ExerciseStep(35, "Laboratory Sample Analysis",
                new ScLaboratorySample(Model, Service), false, false, true, 2));
        }

        private void AddDrillTerminationPint(Workflow<ExerciseStep> workflow, int index)
        {
            workflow.InsertStep(index, new ExerciseStep(39, "Drill Termination Point",
                new ScTerminationPoint(Model, Service), 2));
        }

        private void RemoveContaminant(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 32);
        }

        private void RemoveDrillTerminationPint(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 39);
        }
        
        private void RemoveLabSample(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 35);
        }

        private void RemoveScLabTerminationPoint(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 36);
        }

        /// <summary>
        /// Covers every id that the Add methods insert, so one scope's steps can be swapped for
        /// another's.
        /// </summary>
        private void RemoveAllDynamicSteps(Workflow<ExerciseStep> workflow)
        {
            RemoveIdentifyObjectives(workflow);
            RemoveLabObjectives(workflow);
            RemoveComponentAlert(workflow);
            RemoveContaminant(workflow);
            RemoveLabSample(workflow);
            RemoveScLabTerminationPoint(workflow);
            RemoveDrillTerminationPint(workflow);
        }

        /// <summary>
        /// Ids that are not in the list are skipped, so removing a step that a scope never added
        /// does nothing.
        /// </summary>
        private void RemoveStep(Workflow<ExerciseStep> workflow, int id)
        {
            if (workflow.ContainsStep(x => x.Id == id))
            {
                workflow.RemoveStep(x => x.Id == id);
            }
        }

        /// <summary>
        /// Unless the current step is the confirmation (id 1000), this runs the backward hook in
        /// save mode so a reopened drill shows the parent of a sub-step as current. For example,
        /// reopening at id 32 flags step 30 as current and not completed.
        /// </summary>
        private void HighlightCurrentStep()
        {
            var previousStep = Workflow.GetCurrentStep();
            if (previousStep.Id != 1000)
            {
                var nextStep = Workflow.GetStep(Workflow.CurrentStep + 1);
                AfterPreviousStepCompleted(previousStep, nextStep, true);
            }
        }

        /// <summary>
        /// When moving forward, step 10 stays current and incomplete while the user is in steps 11
        /// or 12, and it is only marked completed on reaching step 20. Step 30 is handled the same
        /// way from step 31 until step 40. With scope 1, moving from 10 to 11 keeps 10 current, and
        /// moving from 11 to 20 completes it.
        /// </summary>
        protected override void AfterNextStepCompleted(ExerciseStep previousStep, ExerciseStep currentStep, bool isSaveMode)
        {
            if (previousStep.Id == 10)
            {
                previousStep.IsCompleted = false;
                previousStep.IsCurrent = true;
            }

            if (currentStep.Id == 20)
            {
                var step = Workflow.GetStep(x => x.Id == 10);
                step.IsCompleted = true;
                step.IsCurrent = false;
            }

            // Only the move from step 30 to step 31 triggers this. Under scope 3, step 30 is
            // followed by step 35, so step 30 is not held current there.
            if (previousStep.Id == 30 && currentStep.Id == 31)
            {
                previousStep.IsCompleted = false;
                previousStep.IsCurrent = true;
            }

            if(currentStep.Id == 40 && Workflow.ContainsStep(x => x.Id == 30))
            {
                var step = Workflow.GetStep(x => x.Id == 30);
                step.IsCompleted = true;
                step.IsCurrent = false;
            }
        }

        /// <summary>
        /// Acts only in save mode, which HighlightCurrentStep passes. It re-flags step 10 for ids
        /// 11 and 12, and re-flags step 30 for ids 30, 31, 32, 35 and 39. The nextStep argument is
        /// not read here.
        /// </summary>
        protected override void AfterPreviousStepCompleted(ExerciseStep currentStep, ExerciseStep nextStep, bool isSaveMode)
        {
            if (isSaveMode)
            {
                if (currentStep.Id == 11 || currentStep.Id == 12)
                {
                    var step = Workflow.GetStep(x => x.Id == 10);
                    step.IsCompleted = false;
                    step.IsCurrent = true;
                }

                if (currentStep.Id == 30 || currentStep.Id == 31 || currentStep.Id == 32 || currentStep.Id == 35 ||
                    (currentStep.Id == 39 && Workflow.ContainsStep(x => x.Id == 30)))
                {
                    var step = Workflow.GetStep(x => x.Id == 30);
                    step.IsCompleted = false;
                    step.IsCurrent = true;
                }
            }
        }

        protected override string SaveMessage
        {
            get { return "Your SC Drill was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get
            {
                return "Your SC Drill may have not been saved. Do you want to save it before proceeding?";
            }
        }

        /// <summary>
        /// Removes the same three handlers that CreateEventHandlers registers, after the base
        /// cleanup.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            EventDispatcher.RemoveEventHandler("ScDrillScopeSelected", HandleEvent);
            EventDispatcher.RemoveEventHandler("ScDrillAddLabObjective", HandleEvent);
            EventDispatcher.RemoveEventHandler("ScBackToLabObjectives", HandleEvent);
        }
        /// <summary>
        /// Shows the drill again by dispatching a ReplaceMainContent event whose content is a new
        /// ScDrill view for the given id and step.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step)
        {
            var dispatchEvent = new Event("ReplaceMainContent");
            dispatchEvent.Attributes["Content"] = new ScDrill(exerciseId, step);
            EventDispatcher.DispatchEvent(dispatchEvent);
        }
    }
}
