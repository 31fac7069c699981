using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Helper for the <see cref="ScTtx"/> view.
    /// </summary>
    public class ScTtxHelper : TtxHelper<IScTtx, ScTtxModel, ScTtxService, ScTtxModelValidator>
    {
        /// <summary>
        /// Keeps the activity editing view while it is shown, so BackToScActivities can dispose it.
        /// </summary>
        private ScAddActivity addNewActivity;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScTtxHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public ScTtxHelper(IScTtx view)
            : base(view, ExerciseType.ScTtx)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScTtxHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="ttxId">The Tabletop ID.</param>
        /// <param name="step">The step.</param>
        public ScTtxHelper(IScTtx view, int ttxId, int step)
            : base(view, ttxId, ExerciseType.ScTtx, step)
        {
            // Only when reopening at a given step: the step flags are set as if the user had
            // navigated back to it.
            HighlightCurrentStep();
        }

        /// <summary>
        /// Create event handlers; removed again in Dispose. The base calls this when it builds
        /// the steps and again when View → Save mode rebuilds them.
        /// </summary>
        protected override void CreateEventHandlers()
        {
            base.CreateEventHandlers();
            EventDispatcher.AddEventHandler("TtxScScopeSelected", HandleEvent);
            EventDispatcher.AddEventHandler("BackToScActivities", HandleEvent);
            EventDispatcher.AddEventHandler("AddCustomActivity", HandleEvent);
        }

        /// <summary>
        /// Handles specific events.
        /// </summary>
        /// <param name="e">The event.</param>
        private void HandleEvent(Event e)
        {
            // new TTX scope scope selected
            if (e.Name == "TtxScScopeSelected")
            {
                // The attribute must hold a boxed int, as set by ScScopeObjectivesHelper.
                int scopeId = (int) e.Attributes["TtxScopeId"];
                UpdateWorkflow(Workflow, scopeId);

                // set scope options enabled or disabled to indicate steps that can
                // be skipped based on the scope
                Model.SetScScopesEnabledDisabled(scopeId);
            }

            // show add new activity
            if (e.Name == "AddCustomActivity")
            {
                Model.Activity = new PritavikTtxActivity();
                addNewActivity = new ScAddActivity(Model);
                // Navigation buttons are hidden while the add-activity view replaces the step
                // content. BackToScActivities shows them again.
                Model.ButtonsVisibility = Visibility.Collapsed;
                View.ReplaceMainContent(addNewActivity);
            }

            // show the current step
            if (e.Name == "BackToScActivities")
            {
                Model.ButtonsVisibility = Visibility.Visible;
                View.ReplaceAndDisposeMainContent((Control) Workflow.GetCurrentStep().Step);

                // Is null if BackToScActivities arrives without an earlier AddCustomActivity.
                if (addNewActivity != null)
                {
                    addNewActivity.Dispose();
                    addNewActivity = null;
                    Model.Activity = null;
                }
            }
        }

        /// <summary>
        /// Updates the dynamic steps of the workflow based on the selected scope.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        /// <param name="scopeId">The scope id.</param>
        private void UpdateWorkflow(Workflow<ExerciseStep> workflow, int scopeId)
        {
            // Each scope first removes all dynamic steps, so calling this again does not leave
            // steps from another scope. Index 5 follows the five fixed steps 10, 15, 20, 30 and
            // 31. For scope 4 the order becomes 31, 32, 33, 35, 36, 50. A scope id outside 1 to 5
            // leaves the workflow untouched.
            if (scopeId == 1)
            {
                RemoveAllDynamicSteps(workflow);
                AddContaminant(workflow, 5, "Identify Contaminant");
                AddScActivities(workflow, 6);
            }

            if (scopeId == 2)
            {
                RemoveAllDynamicSteps(workflow);
                AddContaminant(workflow, 5, "Identify Hazard Conditions, Contaminant & Response Partners");
                AddScActivities(workflow, 6);
            }

            if (scopeId == 3)
            {
                RemoveAllDynamicSteps(workflow);
                AddLabSample(workflow, 5);
                AddLabActivities(workflow, 6);
            }

            if (scopeId == 4)
            {
                RemoveAllDynamicSteps(workflow);
                AddContaminant(workflow, 5, "Identify Contaminant");
                AddScActivities(workflow, 6);
                AddLabSample(workflow, 7);
                AddLabActivities(workflow, 8);
            }

            if (scopeId == 5)
            {
                RemoveAllDynamicSteps(workflow);
                AddContaminant(workflow, 5, "Identify Hazard Conditions, Contaminant & Response Partners");
                AddScActivities(workflow, 6);
                AddLabSample(workflow, 7);
                AddLabActivities(workflow, 8);
            }
        }

        /// <summary>
        /// Adds the contaminant.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void AddContaminant(Workflow<ExerciseStep> workflow, int index, string title)
        {
            // Step id 32 must match the ids used in RemoveContaminant and in
            // AfterPreviousStepCompleted.
            workflow.InsertStep(index,
                new ExerciseStep(32, title,
                    new ScContaminant(Model, Service), false, false, true, 2));
        }

        /// <summary>
        /// Adds the SC activities.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void AddScActivities(Workflow<ExerciseStep> workflow, int index)
        {
            // This uses the same view class as the lab activities step; only the third argument,
            // false here and true for id 36, tells them apart.
            workflow.InsertStep(index,
                new ExerciseStep(33, "Identify SC Activities",
                    new ScActivities(Model, Service, false), false, false, true, 2));
        }

        /// <summary>
        /// Adds the Laboratory Sample.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void AddLabSample(Workflow<ExerciseStep> workflow, int index)
        {
            workflow.InsertStep(index,
                new ExerciseStep(35, "Laboratory Sample Analysis",
                    new ScLaboratorySample(Model, Service), false, false, true, 2));
        }

        /// <summary>
        /// Adds the Lab activities.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void AddLabActivities(Workflow<ExerciseStep> workflow, int index)
        {
            workflow.InsertStep(index,
                new ExerciseStep(36, "Identify Lab Activities",
                    new ScActivities(Model, Service, true), false, false, true, 2));
        }

        /// <summary>
        /// Removes the contaminant.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void RemoveContaminant(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 32);
        }

        /// <summary>
        /// Removes the SC activities.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void RemoveScActivities(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 33);
        }

        /// <summary>
        /// Removes the Laboratory Sample.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void RemoveLabSample(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 35);
        }

        /// <summary>
        /// Removes the Lab activities.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void RemoveLabActivities(Workflow<ExerciseStep> workflow)
        {
            RemoveStep(workflow, 36);
        }

        /// <summary>
        /// Removes all dynamic steps.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        private void RemoveAllDynamicSteps(Workflow<ExerciseStep> workflow)
        {
            RemoveContaminant(workflow);
            RemoveScActivities(workflow);
            RemoveLabSample(workflow);
            RemoveLabActivities(workflow);
        }

        /// <summary>
        /// Removes the step based on the step id.
        /// </summary>
        /// <param name="workflow">The workflow.</param>
        /// <param name="id">The id.</param>
        private void RemoveStep(Workflow<ExerciseStep> workflow, int id)
        {
            // The check makes removing an absent step do nothing, which RemoveAllDynamicSteps
            // relies on the first time it runs.
            if (workflow.ContainsStep(x => x.Id == id))
            {
                workflow.RemoveStep(x => x.Id == id);
            }
        }

        /// <summary>
        /// Highlights the current step.
        /// </summary>
        private void HighlightCurrentStep()
        {
            ExerciseStep currentStep = Workflow.GetCurrentStep();
            // not the confirmation step
            if (currentStep.Id != 1000)
            {
                // Reuses the back-navigation rules in save mode so the parent step, 10 or 30, is
                // marked current again.
                AfterPreviousStepCompleted(currentStep, Workflow.GetStep(Workflow.CurrentStep + 1), true);
            }
        }

        /// <summary>
        /// Performs some update logic the navigation to next step is done.
        /// </summary>
        /// <param name="previousStep">The previous step.</param>
        /// <param name="currentStep">The current step.</param>
        /// <param name="isSaveMode">if set to <c>true</c> [is save mode].</param>
        protected override void AfterNextStepCompleted(ExerciseStep previousStep, ExerciseStep currentStep, bool isSaveMode)
        {
            if (isSaveMode)
            {
                // step "1a. Identify Scope"
                if (previousStep.Id == 10)
                {
                    // Leaving step 10 keeps it incomplete. It is completed only when step 20 is
                    // reached.
                    previousStep.IsCompleted = false;
                }

                // step "2. Identify Utility Response Procedures"
                if (currentStep.Id == 20)
                {
                    ExerciseStep step = Workflow.GetStep(x => x.Id == 10);
                    step.IsCompleted = true;
                    step.IsCurrent = false;
                }

                // from scenario intro to component alert selection
                if ((previousStep.Id == 30) &&
                    (currentStep.Id == 31))
                {
                    // Steps 31 to 36 count as part of step 30, so it stays current and incomplete
                    // until step 50 is reached.
                    previousStep.IsCompleted = false;
                    previousStep.IsCurrent = true;
                }

                // participant step
                if (currentStep.Id == 50)
                {
                    // Checked before GetStep, as step 50 is reached here even when step 30 is not
                    // in the workflow.
                    if (Workflow.ContainsStep(x => x.Id == 30))
                    {
                        ExerciseStep step = Workflow.GetStep(x => x.Id == 30);
                        step.IsCompleted = true;
                        step.IsCurrent = false;
                    }
                }
            }
        }

        /// <summary>
        /// Performs some update logic the navigation to previous step is done.
        /// </summary>
        /// <param name="currentStep">The current step.</param>
        /// <param name="nextStep">The next step.</param>
        /// <param name="isSaveMode">if set to <c>true</c> [is save mode].</param>
        protected override void AfterPreviousStepCompleted(ExerciseStep currentStep, ExerciseStep nextStep, bool isSaveMode)
        {
            if (isSaveMode)
            {
                // steps that require to display the scope step
                if ((currentStep.Id == 11) ||
                    (currentStep.Id == 12))
                {
                    ExerciseStep step = Workflow.GetStep(x => x.Id == 10);
                    step.IsCompleted = false;
                    step.IsCurrent = true;
                }

                // steps that require to display the supper step
                if ((currentStep.Id == 30)
                    || (currentStep.Id == 31)
                    || (currentStep.Id == 32)
                    || (currentStep.Id == 33)
                    || (currentStep.Id == 35)
                    || (currentStep.Id == 36))
                {
                    // Going back into any step from 30 to 36 makes step 30 the current step again.
                    ExerciseStep step = Workflow.GetStep(x => x.Id == 30);
                    step.IsCompleted = false;
                    step.IsCurrent = true;
                }

                // make the supper step the current step when it is present
                if (currentStep.Id == 49)
                {
                    if (Workflow.ContainsStep(x => x.Id == 30))
                    {
                        ExerciseStep step = Workflow.GetStep(x => x.Id == 30);
                        step.IsCompleted = false;
                        step.IsCurrent = true;
                    }
                }
            }
        }

        /// <summary>
        /// Message to be displayed when exercise has been saved.
        /// </summary>
        protected override string SaveMessage
        {
            get { return "Your SC TableTop was successfully saved in the database."; }
        }

        /// <summary>
        /// Message to inform users changes have not been saved.
        /// </summary>
        protected override string HomeMessage
        {
            get { return "Your SC Tabletop may have not been saved. Do you want to save it before proceeding?"; }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            EventDispatcher.RemoveEventHandler("TtxScScopeSelected", HandleEvent);
            EventDispatcher.RemoveEventHandler("BackToScActivities", HandleEvent);
            EventDispatcher.RemoveEventHandler("AddCustomActivity", HandleEvent);
        }

        /// <summary>
        /// Re-creates the exercise with the specified id.
        /// </summary>
        /// <param name="exerciseId">The exercise id.</param>
        /// <param name="step">The starting step following re-creation of the exercise.</param>
        public override void ReloadExercise(int exerciseId, int step)
        {
            Event ev = new Event("ReplaceMainContent");
            // Reloading builds a new ScTtx from the id and step and replaces the main content,
            // instead of resetting this helper.
            ev.Attributes["Content"] = new ScTtx(exerciseId, step);
            EventDispatcher.DispatchEvent(ev);
        }

        /// <summary>
        /// Creates the SC TTX workflow.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            #region Workflow Definition

            Workflow<ExerciseStep> workflow = new Workflow<ExerciseStep>();
            workflow.AddStep(new ExerciseStep(10, "1a. Identify Scope",
                new ScScopeObjectives(Model, Service), true));

            workflow.AddStep(new ExerciseStep(15, "1b. Identify Objectives",
                new IdentifyObjectives(Model, Service), false));

            workflow.AddStep(new ExerciseStep(20,
                "2. Identify Utility Response Procedures", new IdentifyResponseProcedures(Model)));

            workflow.AddStep(new ExerciseStep(30,
                "3. Develop TTX Scenario", new ScScenarioIntro()));

            workflow.AddStep(new ExerciseStep(31, "Component Alert Selection",
                new ScComponentAlert(Model, Service), 2));

            workflow.AddStep(new ExerciseStep(50, "4. Identify Participants",
                new IdentifyParticipants(Model, Service)));

            workflow.AddStep(new ExerciseStep(60, "5. Set TTX Date and Time",
                new SetDateTime(Model)));

            workflow.AddStep(new ExerciseStep(70, "6. Prepare TTX Documents",
                new PrepareDocuments(Model)));

            workflow.AddStep(new ExerciseStep(85, "7. Conduct the TTX",
                new ConductTtx(Model)));

            workflow.AddStep(new ExerciseStep(90, "8. Conduct the Hot Wash", new HotWash(Model)));

            workflow.AddStep(new ExerciseStep(95, "9. Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(Model)));

            workflow.AddStep(new ExerciseStep(1000, "1000. Confirmation",
                new Confirmation("SC TTX Exercise"), false, false, false));

            #endregion

            // scenarios have a dynamic step, update name and view depending 
            // on type of selected scenario
            int? scopeId = Model.ScopeId;
            // A null ScopeId already fails the > 0 test. When a reopened exercise has a stored
            // scope, the dynamic steps are inserted before the workflow is first shown.
            if ((scopeId > 0) && (scopeId != null))
            {
                UpdateWorkflow(workflow, (int) Model.ScopeId);
                Model.SetScScopesEnabledDisabled((int) Model.ScopeId);
            }

            return workflow;
        }
    }
}
