/*
 * Drives a multi-step exercise editor: the subclass supplies the workflow of steps, and this class
 * moves between them, validates, saves and swaps side views in and out of the main content. One
 * constructor starts a new model, and the other loads a stored one at a given step. Both create
 * the unit of work, then the service built on it, then the model, then the workflow, commands and
 * named event handlers, in that order. Save mode validates on Next and persists through the
 * service, while view mode skips validation and allows any step to be chosen.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Home.Views;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Modules.Utility.Models;
using FenteVo.Modules.Utility.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using Exercise = FenteVo.Source.Constants.Exercise;

namespace FenteVo.Modules.Shared.Helpers
{
    public abstract partial class BaseExerciseHelper<TView, TExerciseModel, TExerciseModelService, TExerciseModelValidator> : BaseViewHelper<TView, TExerciseModel>, IDisposable
        where TView : IExercise
        where TExerciseModel : BaseExerciseModel
        where TExerciseModelService : IExerciseModelService<TExerciseModel>
        where TExerciseModelValidator : ExerciseModelValidator<TExerciseModel>
    {
        #region Member Variables
        /// <summary>
        /// When true, Next skips validation in save mode; both constructors set it to false.
        /// </summary>
        private bool ignoreErrors;
        /// <summary>
        /// True until the first insert; it decides between InsertModel and UpdateModel in
        /// SaveExercise and how HandleGoSave rebuilds.
        /// </summary>
        private bool isNewModel;
        private bool isViewMode;
        private bool isSaveMode;
        /// <summary>
        /// Created before the service, which is built on it; HandleGoSave replaces the two
        /// together.
        /// </summary>
        private ModelUnitOfWork uow;
        private TExerciseModelService service;
        private Workflow<ExerciseStep> workflow;
        /// <summary>
        /// These side views are shown in place of the current step by HandleEvent and kept so that
        /// the back events can dispose them.
        /// </summary>
        private AddCustomObjective customObjective;
        private AddRole customPlayerRole;
        private AddTerminationPoint terminationPoint;
        private AddHazardCondition addHazardCondition;
        private AddDetectionSystem newEds;
        private AddTtxDetectionSystem newTtxEds;
        /// <summary>
        /// Stays 0 for a new exercise until SaveExercise inserts it;
        /// BackToIdentifyResponseProccedures tests it against 0.
        /// </summary>
        private int exerciseId;
        #endregion Member Variables

        #region Abstract Method Definitions
        /// <summary>
        /// Called from Initialize and HandleGoSave to build the step list.
        /// </summary>
        protected abstract Workflow<ExerciseStep> CreateWorkflow();
        protected abstract string HomeMessage { get; }
        protected abstract string SaveMessage { get; }
        /// <summary>
        /// Receives either Workflow.CurrentStep or ApplicationModel.SaveStep as step.
        /// </summary>
        public abstract void ReloadExercise(int exerciseId, int step);
        protected abstract void ReviewScenarioDocument();
        #endregion

        #region Constructor
        /// <summary>
        /// The order matters: the service needs the unit of work, and Initialize writes button
        /// visibility onto the model, so the model must exist before CreateExercise.
        /// </summary>
        public BaseExerciseHelper(TView view) : base(view)
        {
            this.isNewModel = true;
            this.IsViewMode = false;
            this.IsSaveMode = true;
            this.ignoreErrors = false;

            CreateUnitOfWork();
            CreateService();

            this.Model = this.Service.CreateModel();

            CreateExercise();
        }

        /// <summary>
        /// Records the id in ApplicationModel before LoadExercise positions the workflow on the
        /// requested step.
        /// </summary>
        public BaseExerciseHelper(TView view, int exerciseId, int step) : base(view)
        {
            this.isNewModel = false;
            this.IsViewMode = false;
            this.IsSaveMode = true;
            this.exerciseId = exerciseId;
            this.ignoreErrors = false;

            CreateUnitOfWork();
            CreateService();

            this.Model = this.Service.LoadModel(exerciseId);
            ApplicationModel.ExerciseId = exerciseId;

            LoadExercise(step);
        }
        #endregion

        #region CreateUnitOfWork
        private void CreateUnitOfWork()
        {
            this.uow = UnitOfWorkFactory.CreateUnitOfWork();
        }
        #endregion

        #region CreateService
        /// <summary>
        /// Activator needs a public constructor on TExerciseModelService that takes the unit of
        /// work, or this throws at run time; an override can assign Service itself instead.
        /// </summary>
        protected virtual void CreateService()
        {
            this.service = (TExerciseModelService)Activator.CreateInstance(typeof(TExerciseModelService), this.uow);
        }
        #endregion

        #region CreateExercise
        /// <summary>
        /// Shows whatever step the new workflow reports as current; no step flags are set here.
        /// </summary>
        private void CreateExercise()
        {
            Initialize();
            View.ReplaceMainContent((Control)this.Workflow.GetCurrentStep().Step);
        }
        #endregion

        #region LoadExercise
        /// <summary>
        /// With step = 2, the first two steps are marked completed, and the third becomes current
        /// and is shown. If step is not less than the number of steps, no step is made current and
        /// the main content is not replaced here.
        /// </summary>
        private void LoadExercise(int step)
        {
            Initialize();

            int i = 0;
            foreach (ExerciseStep exerciseStep in this.Workflow.Steps)
            {
                if (i < step)
                {
                    exerciseStep.IsCompleted = true;
                    exerciseStep.IsCurrent = false;
                    i++;
                }
                else
                {
                    this.Workflow.SetCurrentStep(exerciseStep);

                    exerciseStep.IsCompleted = false;
                    exerciseStep.IsCurrent = true;
                    View.ReplaceMainContent((Control)exerciseStep.Step);

                    ResetButtonVisibility();

                    break;
                }
            }
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Runs once per constructor; its ResetButtonVisibility call needs the model and the view
        /// mode to be set already.
        /// </summary>
        private void Initialize()
        {
            this.Workflow = CreateWorkflow();
            ResetButtonVisibility();

            this.StepSelection = new ActionCommand(HandleStepSelection);
            this.NextStep = new ActionCommand(HandleNextStep);
            this.PreviousStep = new ActionCommand(HandlePreviousStep);
            this.Home = new ActionCommand(HandleHome);
            this.Save = new ActionCommand(HandleSave);
            this.GoSave = new ActionCommand(HandleGoSave);
            this.GoView = new ActionCommand(HandleGoView);
            this.ReviewDocument = new BusyActionCommand(HandleReviewDocument);

            CreateEventHandlers();
        }
        #endregion

        #region CreateEventHandlers
        /// <summary>
        /// All thirteen names go to the same HandleEvent, and Dispose removes the same list, so a
        /// name added here must also be removed there or its handler stays registered.
        /// </summary>
        protected virtual void CreateEventHandlers()
        {
            EventDispatcher.AddEventHandler("AddCustomObjective", HandleEvent);
            EventDispatcher.AddEventHandler("BackToIdentifyObjectives", HandleEvent);
            EventDispatcher.AddEventHandler("AddPlayerRole", HandleEvent);
            EventDispatcher.AddEventHandler("BackToIdentifyParticipants", HandleEvent);
            EventDispatcher.AddEventHandler("AddTerminationPoint", HandleEvent);
            EventDispatcher.AddEventHandler("AddHazardCondition", HandleEvent);
            EventDispatcher.AddEventHandler("BackToDrillScenarios", HandleEvent);
            EventDispatcher.AddEventHandler("DrillAddEventDetectionSystem", HandleEvent);
            EventDispatcher.AddEventHandler("TtxAddEventDetectionSystem", HandleEvent);
            EventDispatcher.AddEventHandler("DrillBackToEventDetectionSystem", HandleEvent);
            EventDispatcher.AddEventHandler("TtxBackToEventDetectionSystem", HandleEvent);
            EventDispatcher.AddEventHandler("ToUtilityResponseProccedures", HandleEvent);
            EventDispatcher.AddEventHandler("BackToIdentifyResponseProccedures", HandleEvent);
        }
        #endregion


        #region Event Handling
        /// <summary>
        /// Dispatches on e.Name. The open events swap a side view into the main content and keep it
        /// in a field. The back events put the current step's view back and dispose those fields.
        /// The two response-procedure events save or reload instead.
        /// </summary>
        private void HandleEvent(Event e)
        {
            if (e.Name == "AddCustomObjective")
            {
                // ListOnlyMainObjectives is optional and defaults to false; ExerciseId must be
                // present and hold an int.
                bool listOnlyMainObjectives = e.Attributes.ContainsKey("ListOnlyMainObjectives") ? (bool)e.Attributes["ListOnlyMainObjectives"] : false;

                this.customObjective = new AddCustomObjective(ApplicationModel.ExerciseType, listOnlyMainObjectives, (int)e.Attributes["ExerciseId"], this.IsViewMode);
                // Hides the step navigation buttons while the side view is shown; the back events
                // make them visible again.
                this.Model.ButtonsVisibility = Visibility.Collapsed;
                this.View.ReplaceMainContent(this.customObjective);
            }
            else if (e.Name == "AddPlayerRole")
            {
                // The Model attribute is cast to the model type of the current exercise kind; if
                // no branch matches, the field keeps its earlier value.
                if (ApplicationModel.Exercise == Exercise.Drill)
                {
                    this.customPlayerRole = new AddRole(ApplicationModel.Exercise, ApplicationModel.ExerciseType, this.IsViewMode, (DrillModel)e.Attributes["Model"]);
                }
                else if (ApplicationModel.Exercise == Exercise.FullScaleFunctional)
                {
                    this.customPlayerRole = new AddRole(ApplicationModel.Exercise, ApplicationModel.ExerciseType, this.IsViewMode, (FenteVo.Modules.FunctionalFullScale.Models.FfsModel)e.Attributes["Model"]);
                }
                else if ((ApplicationModel.Exercise == Exercise.Seminar) || (ApplicationModel.Exercise == Exercise.Workshop))
                {
                    this.customPlayerRole = new AddRole(ApplicationModel.Exercise, ApplicationModel.ExerciseType, this.IsViewMode, (FenteVo.Modules.SeminarWorkshops.Models.SwModel)e.Attributes["Model"]);
                }
                else if (ApplicationModel.Exercise == Exercise.TableTop)
                {
                    this.customPlayerRole = new AddRole(ApplicationModel.Exercise, ApplicationModel.ExerciseType, this.IsViewMode, (FenteVo.Modules.TableTops.Models.TtxModel)e.Attributes["Model"]);
                }

                this.View.ReplaceMainContent(this.customPlayerRole);
            }
            else if (e.Name == "AddTerminationPoint")
            {
                this.terminationPoint = new AddTerminationPoint((int)ApplicationModel.ExerciseType);
                this.Model.ButtonsVisibility = Visibility.Collapsed;
                this.View.ReplaceMainContent(this.terminationPoint);

                // Applies the current mode to the buttons of the newly shown content, as
                // ResetButtonVisibility does for steps.
                this.View.ResetSave(IsViewMode);
            }
            
            else if (e.Name == "AddHazardCondition")
            {
                this.addHazardCondition = new AddHazardCondition();
                this.Model.ButtonsVisibility = Visibility.Collapsed;
                this.View.ReplaceMainContent(this.addHazardCondition);

                this.View.ResetSave(IsViewMode);
            }

            if (e.Name == "DrillAddEventDetectionSystem")
            {
                this.newEds = new AddDetectionSystem();
                this.Model.ButtonsVisibility = Visibility.Collapsed;
                this.View.ReplaceMainContent(this.newEds);

                this.View.ResetSave(IsViewMode);
            }

            if (e.Name == "TtxAddEventDetectionSystem")
            {
                this.newTtxEds = new AddTtxDetectionSystem();
                this.Model.ButtonsVisibility = Visibility.Collapsed;
                this.View.ReplaceMainContent(this.newTtxEds);
            }

            if (e.Name == "ToUtilityResponseProccedures")
            {
                // Saves without reloading, because the response plan replaces the main content
                // right after.
                SaveExercise(false);
                GoResponsePlan();
            }

            if (e.Name == "BackToIdentifyResponseProccedures")
            {
                // A stored exercise is reloaded at the current step; otherwise SaveExercise(true)
                // inserts it and reloads. The returns skip the back-event handling below.
                if (this.exerciseId > 0)
                {
                    ReloadExercise(this.exerciseId, this.Workflow.CurrentStep);
                    return;
                }
                else
                {
                    SaveExercise(true);
                    return;
                }            
            }

            // Back from any side view: restore the buttons and the current step's view, then
            // dispose and clear each side view still held.
            if (e.Name == "BackToIdentifyObjectives" || e.Name == "BackToDrillScenarios" || e.Name == "BackToIdentifyParticipants" || e.Name == "DrillBackToEventDetectionSystem" || e.Name == "TtxBackToEventDetectionSystem")
            {
                this.Model.ButtonsVisibility = Visibility.Visible;

                this.View.ReplaceAndDisposeMainContent((Control)this.Workflow.GetCurrentStep().Step);

                if (this.customObjective != null)
                {
                    ((IDisposable)this.customObjective).Dispose();
                    this.customObjective = null;
                }

                if (this.customPlayerRole != null)
                {
                    ((IDisposable)this.customPlayerRole).Dispose();
                    this.customPlayerRole = null;
                }

                if (this.terminationPoint != null)
                {
                    ((IDisposable)this.terminationPoint).Dispose();
                    this.terminationPoint = null;
                }

                if (this.addHazardCondition != null)
                {
                    ((IDisposable)this.addHazardCondition).Dispose();
                    this.addHazardCondition = null;
                }

                if (this.newEds != null)
                {
                    ((IDisposable)this.newEds).Dispose();
                    this.newEds = null;
                }
            }
        }
        #endregion

        #region Step Selection
        protected virtual void AfterStepSelectionCompleted(ExerciseStep step) { }
        /// <summary>
        /// The parameter must be an ExerciseStep. In save mode, only an earlier step (by Id) can be
        /// chosen, and every later step loses its completed and current flags; choosing the same or
        /// a later step does nothing. In view mode, any step can be chosen and only the current
        /// marker moves.
        /// </summary>
        private void HandleStepSelection(object parameter)
        {
            ExerciseStep selectedStep = (ExerciseStep)parameter;
            if (this.IsSaveMode)
            {
                if (selectedStep.Id < this.Workflow.GetCurrentStep().Id)
                {
                    this.Model.ClearErrors();
                    foreach (ExerciseStep step in this.Workflow.Steps)
                    {
                        if (step.Id > selectedStep.Id)
                        {
                            step.IsCompleted = false;
                            step.IsCurrent = false;
                        }

                        this.Workflow.SetCurrentStep(selectedStep);

                        selectedStep.IsCompleted = false;
                        selectedStep.IsCurrent = true;
                        View.ReplaceMainContent((Control)selectedStep.Step);

                        ResetButtonVisibility();
                        AfterStepSelectionCompleted(selectedStep);
                    }
                }
            }
            else
            {
                this.Workflow.GetCurrentStep().IsCurrent = false;
                this.Workflow.SetCurrentStep(selectedStep);
                selectedStep.IsCurrent = true;
                View.ReplaceMainContent((Control)selectedStep.Step);

                ResetButtonVisibility();
                AfterStepSelectionCompleted(selectedStep);
            }
        }
        #endregion

        #region Step Changing
        /// <summary>
        /// Runs after the step flags change but before the workflow's current step is set again and
        /// its view is shown.
        /// </summary>
        protected virtual void AfterNextStepCompleted(ExerciseStep previousStep, ExerciseStep currentStep, bool isSaveMode) { }
        /// <summary>
        /// Receives the step now shown first and the step just left second.
        /// </summary>
        protected virtual void AfterPreviousStepCompleted(ExerciseStep currentStep, ExerciseStep nextStep, bool isSaveMode) { }

        /// <summary>
        /// In save mode the step is first checked by a new validator of the exercise's type, given
        /// the rules of this step (CreateValidationRulesForStep with the step's Id); failures are
        /// shown and the step stays. Moving on marks the step completed (save mode only) and the
        /// next one current. AfterNextStepCompleted may rebuild the workflow, so the step shown
        /// is then looked up again by its Id.
        /// </summary>
        private void HandleNextStep(object parameter)
        {
            if (!this.Workflow.IsNextStepAvailable)
                return;

            ExerciseStep currentStep = this.Workflow.GetCurrentStep();
            // Clears errors from an earlier attempt, so HasErrors below reflects only this
            // validation.
            this.Model.ClearErrors();

            if (this.IsSaveMode && !this.ignoreErrors)
            {
                // Creates a new validator on each call through its public parameterless
                // constructor.
                var validator = (TExerciseModelValidator)Activator.CreateInstance(typeof(TExerciseModelValidator));
                validator.CreateValidationRulesForStep(currentStep.Id);
                this.Model.Validate<TExerciseModel>(validator, this.Model);

                if (this.Model.HasErrors)
                {
                    // On failure, the step stays current and no flag is changed.
                    new ValidationErrors(this.Model).DisplayPopup();
                    return;
                }
            }

            if (this.IsSaveMode)
                currentStep.IsCompleted = true;
            currentStep.IsCurrent = false;

            ExerciseStep nextStep = this.Workflow.NextStep();
            nextStep.IsCurrent = true;

            AfterNextStepCompleted(currentStep, nextStep, this.IsSaveMode);

            this.Workflow.SetCurrentStep(s => s.Id == nextStep.Id);
            View.ReplaceMainContent((Control)this.Workflow.GetCurrentStep().Step);
            ResetButtonVisibility();
        }

        /// <summary>
        /// In save mode, both the step left and the step returned to lose their completed flag, so
        /// both count as unfinished again. In view mode, only the current marker moves, and the
        /// completion flags stay as GoViewMode set them.
        /// </summary>
        private void HandlePreviousStep(object parameter)
        {
            if (this.IsSaveMode)
            {
                if (this.Workflow.IsPreviousStepAvailable)
                {
                    this.Model.ClearErrors();

                    ExerciseStep currentStep = this.Workflow.GetCurrentStep();
                    currentStep.IsCompleted = false;
                    currentStep.IsCurrent = false;

                    ExerciseStep prevStep = this.Workflow.PreviousStep();
                    prevStep.IsCompleted = false;
                    prevStep.IsCurrent = true;
                    View.ReplaceMainContent((Control)prevStep.Step);

                    ResetButtonVisibility();
                    AfterPreviousStepCompleted(prevStep, currentStep, this.IsSaveMode);
                }
            }
            else
            {
                if (this.Workflow.IsPreviousStepAvailable)
                {
                    this.Model.ClearErrors();

                    ExerciseStep currentStep = this.Workflow.GetCurrentStep();
                    currentStep.IsCurrent = false;

                    ExerciseStep prevStep = this.Workflow.PreviousStep();
                    prevStep.IsCurrent = true;
                    View.ReplaceMainContent((Control)prevStep.Step);

                    ResetButtonVisibility();
                    AfterPreviousStepCompleted(prevStep, currentStep, this.IsSaveMode);
                }
            }
        }
        #endregion

        #region HandleHome
        /// <summary>
        /// In save mode, Yes saves without reloading (the screen is left anyway) and goes home, No
        /// goes home without saving, and Cancel stays. In view mode, the user is only told and then
        /// leaves.
        /// </summary>
        private void HandleHome(object parameter)
        {
            if (this.IsSaveMode)
            {
                MessageBoxResult result = MessageBox.Show(this.HomeMessage, "Question", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                if (result == MessageBoxResult.No)
                {
                    GoHome();
                }
                else if (result == MessageBoxResult.Yes)
                {
                    SaveExercise(false);
                    GoHome();
                }
                else if (result == MessageBoxResult.Cancel) { }
            }
            else
            {
                MessageBox.Show("You are leaving View Mode.  Any changes made to your data will not be saved.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                GoHome();
            }
        }
        #endregion

        #region HandleSave
        /// <summary>
        /// Saves, then reloads the exercise at the current step through the subclass's
        /// ReloadExercise.
        /// </summary>
        private void HandleSave(object parameter)
        {
            SaveExercise(true);
        }
        #endregion

        #region HandleGoSave
        /// <summary>
        /// Leaving view mode drops any view-mode edits. A never-saved exercise starts again from a
        /// blank model at the first step, and a stored one is reloaded at
        /// ApplicationModel.SaveStep, which SaveExercise sets. The commands made in Initialize are
        /// kept.
        /// </summary>
        private void HandleGoSave(object paramter)
        {
            MessageBox.Show("You are leaving View Mode.  Any changes made to your data will not be saved.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);

            if (this.isNewModel)
            {
                // Releases the step views and the old unit of work and removes the event handlers
                // before a fresh unit of work and service are made; the handlers are added again
                // for the new steps.
                Dispose();

                CreateUnitOfWork();
                CreateService();

                this.Model = this.Service.CreateModel();
                this.Workflow = CreateWorkflow();
                CreateEventHandlers();
                ExerciseStep firstStep = this.Workflow.Steps.FirstOrDefault();
                this.Workflow.SetCurrentStep(firstStep);

                View.ReplaceMainContent((Control)firstStep.Step);
                ResetButtonVisibility();
            }
            else
            {
                ReloadExercise(this.exerciseId, ApplicationModel.SaveStep);
            }

            this.IsSaveMode = true;
            this.IsViewMode = false;

            // Applies save mode to the shown step; the earlier ResetButtonVisibility call ran
            // while IsViewMode was still true.
            View.ResetSave(this.IsViewMode);
        }
        #endregion

        #region HandleGoView
        /// <summary>
        /// Yes saves without reloading and then switches, No switches without saving, and Cancel or
        /// closing the box keeps save mode.
        /// </summary>
        private void HandleGoView(object paramter)
        {
            // Each {0} becomes a \n\r break, which puts the sentences on separate lines with a
            // blank line before the question.
            string message = String.Format("You are entering View Mode which will allow you to review all of your data and navigate between steps.{0}No data entered in View Mode will be saved.{0}In order to edit and save data you must return to Save Mode.{0}{0}Do you want to save this exercise?", "\n\r");
            MessageBoxResult result = MessageBox.Show(message, "Question", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            if (result == MessageBoxResult.No)
            {
                GoViewMode();
            }
            else if (result == MessageBoxResult.Yes)
            {
                SaveExercise(false);
                GoViewMode();
            }
        }

        /// <summary>
        /// Marks every step completed so that all of them appear done while viewing; the view stays
        /// on the current step.
        /// </summary>
        private void GoViewMode()
        {
            foreach (ExerciseStep s in this.Workflow.Steps)
            {
                s.IsCompleted = true;
            }

            this.IsSaveMode = false;
            this.IsViewMode = true;

            View.ResetSave(this.IsViewMode);
        }
        #endregion

        #region SaveExercise
        /// <summary>
        /// Stores the current step index and a percentage, then inserts or updates. For example,
        /// current step 2 of 8 gives (2 + 1) / 8 * 100 = 37.5; the float cast keeps the division
        /// from truncating to 0.
        /// </summary>
        protected void SaveExercise(bool reload)
        {
            this.Model.SetCurrentExerciseStep(this.Workflow.CurrentStep);
            this.Model.SetExerciseProgress((((float)(this.Workflow.CurrentStep + 1)) / this.Workflow.StepCount) * 100);

            if (this.isNewModel)
            {
                // The first save inserts and keeps the new id, so later saves update the same
                // exercise and exerciseId is no longer 0.
                this.exerciseId = this.Service.InsertModel(this.Model);
                this.isNewModel = false;
                ApplicationModel.ExerciseId = this.exerciseId;
            }
            else
            {
                this.Service.UpdateModel(this.Model);
            }

            // Remembered for HandleGoSave, which reloads at this step when leaving view mode.
            ApplicationModel.SaveStep = this.Workflow.CurrentStep;
            MessageBox.Show(this.SaveMessage, "Information", MessageBoxButton.OK, MessageBoxImage.Information);

            // The message shows before any reload; callers that leave the screen right after pass
            // false.
            if (reload)
            {
                ReloadExercise(this.exerciseId, this.Workflow.CurrentStep);
            }
        }
        #endregion

        #region HandleReviewDocument
        private void HandleReviewDocument(object parameter)
        {
            ReviewScenarioDocument();
        }
        #endregion

        #region GoTo
        private void GoHome()
        {
            // Asks the handler of ReplaceMainContent to show a new home view.
            Event goHome = new Event("ReplaceMainContent");
            goHome.Attributes["Content"] = new NewHome();
            EventDispatcher.DispatchEvent(goHome);
        }

        private void GoResponsePlan()
        {
            // The response plan opens on the utility currently held in ApplicationModel.
            UtilityProfilesModel model = new UtilityProfilesModel();
            model.SelectedUtility = ApplicationModel.Utility;

            // Set before the view is built: its Back to Exercise button reads the flag once, when
            // the view's DataContext is set.
            ApplicationModel.FromExercise = true;
            Event goResponsePlan = new Event("ReplaceMainContent");
            goResponsePlan.Attributes["Content"] = new ResponsePlan(model);
            EventDispatcher.DispatchEvent(goResponsePlan);
        }
        #endregion

        #region ResetButtonVisibility
        /// <summary>
        /// Hidden rather than Collapsed keeps each button's layout space, so the other button does
        /// not shift when one disappears.
        /// </summary>
        private void ResetButtonVisibility()
        {
            this.Model.IsNextStepVisible = this.Workflow.IsNextStepAvailable ? Visibility.Visible : Visibility.Hidden;
            this.Model.IsPreviousStepVisible = this.Workflow.IsPreviousStepAvailable ? Visibility.Visible : Visibility.Hidden;
            // Runs after each step change, so the save, delete and response buttons of the step now
            // shown follow the mode (disabled in view mode).
            View.ResetSave(this.IsViewMode);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes each step view that implements IDisposable, then the unit of work, then removes
        /// the thirteen event names. HandleGoSave calls this mid-session and creates a new unit of
        /// work and service afterwards. The null check on uow makes a second call skip it.
        /// </summary>
        public override void Dispose()
        {
            foreach (ExerciseStep s in this.Workflow.Steps)
            {
                if (s.Step is IDisposable)
                {
                    ((IDisposable)s.Step).Dispose();
                }
            }

            if (this.uow != null)
            {
                this.uow.Dispose();
                this.uow = null;
            }

            EventDispatcher.RemoveEventHandler("AddCustomObjective", HandleEvent);
            EventDispatcher.RemoveEventHandler("BackToIdentifyObjectives", HandleEvent);
            EventDispatcher.RemoveEventHandler("AddPlayerRole", HandleEvent);
            EventDispatcher.RemoveEventHandler("BackToIdentifyParticipants", HandleEvent);
            EventDispatcher.RemoveEventHandler("AddTerminationPoint", HandleEvent);
            EventDispatcher.RemoveEventHandler("AddHazardCondition", HandleEvent);
            EventDispatcher.RemoveEventHandler("BackToDrillScenarios", HandleEvent);
            EventDispatcher.RemoveEventHandler("DrillAddEventDetectionSystem", HandleEvent);
            EventDispatcher.RemoveEventHandler("TtxAddEventDetectionSystem", HandleEvent);
            EventDispatcher.RemoveEventHandler("DrillBackToEventDetectionSystem", HandleEvent);
            EventDispatcher.RemoveEventHandler("TtxBackToEventDetectionSystem", HandleEvent);
            EventDispatcher.RemoveEventHandler("ToUtilityResponseProccedures", HandleEvent);
            EventDispatcher.RemoveEventHandler("BackToIdentifyResponseProccedures", HandleEvent);

            base.Dispose();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The private setter raises a change notification, so bindings to the step list follow a
        /// rebuilt workflow.
        /// </summary>
        public Workflow<ExerciseStep> Workflow
        {
            get { return this.workflow; }
            private set
            {
                this.workflow = value;
                NotifyPropertyChanged("Workflow");
            }
        }

        /// <summary>
        /// Settable, so an overriding CreateService can assign it.
        /// </summary>
        protected TExerciseModelService Service
        {
            get { return this.service; }
            set { this.service = value; }
        }

        /// <summary>
        /// Read-only access, so subclasses can use the same unit of work the service was built on.
        /// </summary>
        protected ModelUnitOfWork UnitOfWork
        {
            get { return this.uow; }
        }

        public ICommand StepSelection { get; set; }
        public ICommand NextStep { get; set; }
        public ICommand PreviousStep { get; set; }
        public ICommand Home { get; set; }
        public ICommand Save { get; set; }
        public ICommand GoView { get; set; }
        public ICommand GoSave { get; set; }
        public BusyActionCommand ReviewDocument { get; set; }

        /// <summary>
        /// Every assignment in this class sets IsViewMode and IsSaveMode to opposite values.
        /// </summary>
        public bool IsViewMode
        {
            get { return this.isViewMode; }
            set
            {
                this.isViewMode = value;
                NotifyPropertyChanged("IsViewMode");
            }
        }

        public bool IsSaveMode
        {
            get { return this.isSaveMode; }
            set
            {
                this.isSaveMode = value;
                NotifyPropertyChanged("IsSaveMode");
                // Mirrors the mode into ApplicationModel, so code outside this helper can read it.
                ApplicationModel.IsSaveMode = value;
            }
        }
        #endregion
    }
}
