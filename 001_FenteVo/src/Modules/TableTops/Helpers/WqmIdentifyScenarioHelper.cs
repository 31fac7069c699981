/*
 * Runs a screen for building a numbered list of scenarios. A draft scenario in Model.WqmTtx is
 * filled through bound flags and an alert-cause picker, then either added to Model.WqmTtxs (Add)
 * or copied onto the matching listed scenario (Save). Edit loads a copy of a listed scenario into
 * the draft and switches the screen from add mode to save mode. Save, Cancel and any removal from
 * the list switch back to add mode and start a fresh draft. The NotifyPropertyChanged override
 * links the parts: the valid/invalid flags rebuild the cause list, and the chosen cause sets the
 * draft's cause id and which extra fields show.
 */
using System;
using System.Linq;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using System.Collections.Specialized;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Utilities;
using System.Collections.ObjectModel;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Screen logic for the scenario view. View, Model and the base NotifyPropertyChanged are
    /// inherited from BaseViewHelper.
    /// </summary>
    public class WqmIdentifyScenarioHelper : BaseViewHelper<IWqmIdentifyScenarios, WqmTtxModel>
    {
        #region Private Property Members

        private ITtxService service;
        private ActionCommand addCommand;
        private ActionCommand saveCommand;
        private ActionCommand cancelCommand;

        /// <summary>
        /// Number the draft gets on Add. It is list count plus one, except while editing, when it
        /// holds the edited scenario's number.
        /// </summary>
        private int nextScenarioNumber = 1;
        private PritavikAlertCause alarmCause = null;
        private bool showAlertOther;
        private ActionCommand addEditDetailsClicked;
        /// <summary>
        /// isAddAvailable and isSaveAvailable are kept opposite by the IsSaveAvailable setter.
        /// </summary>
        private bool isAddAvailable = false;
        private bool isSaveAvailable = false;
        private bool showContamination;
        private bool isValid;
        private bool isInvalid;
        private bool isReal;
        private bool isSimulated;
        private ObservableCollection<PritavikAlertCause> alertCauses;
        #endregion

        #region Public Properties Members

        public ActionCommand AddCommand
        {
            get { return addCommand; }
            set { addCommand = value; }
        }

        public ActionCommand SaveCommand
        {
            get { return saveCommand; }
            set { saveCommand = value; }
        }

        public ActionCommand CancelCommand
        {
            get { return cancelCommand; }
            set { cancelCommand = value; }
        }

        public ActionCommand AddEditDetailsClicked
        {
            get { return addEditDetailsClicked; }
            set { addEditDetailsClicked = value; }
        }

        /// <summary>
        /// Raises a change only when the number actually differs.
        /// </summary>
        public int NextScenarioNumber
        {
            get { return nextScenarioNumber; }
            set
            {
                if (nextScenarioNumber != value)
                {
                    nextScenarioNumber = value;
                    NotifyPropertyChanged("NextScenarioNumber");
                }
            }
        }

        public ObservableCollection<PritavikAlertCause> AlertCausesList
        {
            get { return alertCauses; }
            set
            {
                alertCauses = value;
                NotifyPropertyChanged("AlertCausesList");
            }
        }

        /// <summary>
        /// IsReal and IsSimulated both write Model.WqmTtx.IsReal, one directly and one inverted, so
        /// whichever is set last decides the draft's value.
        /// </summary>
        public bool IsReal
        {
            get { return isReal; }
            set
            {
                isReal = value;
                NotifyPropertyChanged("IsReal");
                Model.WqmTtx.IsReal = isReal;

            }
        }

        public bool IsSimulated
        {
            get { return isSimulated; }
            set
            {
                isSimulated = value;
                Model.WqmTtx.IsReal = !value;
                NotifyPropertyChanged("IsSimulated");
            }
        }

        /// <summary>
        /// IsValid and IsInValid both write Model.WqmTtx.IsValid, one inverted. Each notification
        /// also rebuilds AlertCausesList in the override.
        /// </summary>
        public bool IsValid
        {
            get { return isValid; }
            set
            {
                isValid = value;
                Model.WqmTtx.IsValid = value;
                NotifyPropertyChanged("IsValid");
            }
        }

        public bool IsInValid
        {
            get { return isInvalid; }
            set
            {
                isInvalid = value;
                Model.WqmTtx.IsValid = !value;
                NotifyPropertyChanged("IsInValid");
            }
        }

        public bool ShowContamination
        {
            get { return showContamination; }
            set
            {
                showContamination = value;
                NotifyPropertyChanged("ShowContamination");
            }
        }

        /// <summary>
        /// Setting this also sets IsAddAvailable to the opposite, so Add and Save are never enabled
        /// together. Outside the constructor, IsAddAvailable is only changed here.
        /// </summary>
        public bool IsSaveAvailable
        {
            get { return isSaveAvailable; }
            set
            {
                isSaveAvailable = value;
                NotifyPropertyChanged("IsSaveAvailable");
                IsAddAvailable = !isSaveAvailable;
            }
        }

        public bool IsAddAvailable
        {
            get { return isAddAvailable; }
            set
            {
                isAddAvailable = value;
                NotifyPropertyChanged("IsAddAvailable");
            }
        }
        public bool ShowAlertOther
        {
            get { return showAlertOther; }
            set
            {
                showAlertOther = value;
                NotifyPropertyChanged("ShowAlertOther");
            }
        }

        /// <summary>
        /// Both branches store the value. Its effects on the draft's cause id and on the visible
        /// fields come from the "SelectedAlartCause" case of the override.
        /// </summary>
        public PritavikAlertCause SelectedAlartCause
        {
            get { return alarmCause; }
            set
            {
                if (value != null && value != alarmCause)
                {
                    alarmCause = value;
                }
                else
                {
                    alarmCause = value;
                }
                NotifyPropertyChanged("SelectedAlartCause");
            }
        }

        #endregion

        #region "Constructor"

        /// <summary>
        /// Starts a blank draft numbered one past the list (for example, 3 listed scenarios give
        /// 4). It also wires the four commands and listens for list changes so removals renumber
        /// the rest.
        /// </summary>
        public WqmIdentifyScenarioHelper(IWqmIdentifyScenarios view, WqmTtxModel model, IWqmTtxService service)
            : base(view, model)
        {
            this.service = service;


            Model.WqmTtx = new PritavikTtxWqm();
            NextScenarioNumber = (short)(Model.WqmTtxs.Count + 1);
            Model.WqmTtx.RealSimulated = string.Empty;
            Model.WqmTtx.ValidInvalid = string.Empty;
            AddCommand = new ActionCommand(HandleAdd);
            AddEditDetailsClicked = new ActionCommand(HandleEditScenario);
            SaveCommand = new ActionCommand(HandleSave);
            CancelCommand = new ActionCommand(handleCancelCommand);
            IsAddAvailable = true;
            Model.WqmTtxs.CollectionChanged += WqmTtxsChanged;
        }
        #endregion

        /// <summary>
        /// Calls the base first so the change is published, then applies side effects for the flags
        /// that drive other state.
        /// </summary>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);
            switch (propertyName)
            {
                case "IsValid":
                    // Builds a new sorted list from Model.AlertCauses, keeping only causes whose
                    // IsValid matches the IsValid flag.
                    AlertCausesList = !IsValid
                        ? new ObservableCollection<PritavikAlertCause>(
                            Model.AlertCauses.Where(a => !a.IsValid).OrderBy(a => a.Name))
                        : new ObservableCollection<PritavikAlertCause>(
                            Model.AlertCauses.Where(a => a.IsValid).OrderBy(a => a.Name));
                    break;
                case "IsInValid":
                    // Mirrors the case above: IsInValid true lists causes with IsValid false. When
                    // ReSetScreen sets IsValid=false and then IsInValid=false, the second call
                    // wins and the list ends up holding the valid causes.
                    AlertCausesList = !IsInValid
                        ? new ObservableCollection<PritavikAlertCause>(
                            Model.AlertCauses.Where(a => a.IsValid).OrderBy(a => a.Name))
                        : new ObservableCollection<PritavikAlertCause>(
                            Model.AlertCauses.Where(a => !a.IsValid).OrderBy(a => a.Name));
                    break;
                case "SelectedAlartCause":
                    if (SelectedAlartCause != null)
                    {
                        // Id 19 shows the contamination fields, and ids 27 or 28 show the
                        // other-cause field. The chosen id is also stored on the draft.
                        ShowContamination = (SelectedAlartCause.Id == 19) ? true : false;
                        ShowAlertOther = (SelectedAlartCause.Id == 27 || SelectedAlartCause.Id == 28) ? true : false;
                        Model.WqmTtx.AlertCauseId = SelectedAlartCause.Id;
                    }
                    else
                    {
                        // Clearing the selection removes the draft's cause id and hides both
                        // optional field groups.
                        Model.WqmTtx.AlertCauseId = null;
                        ShowContamination = false;
                        ShowAlertOther = false;
                    }
                    break;
            }
        }


        #region "Private functionalities"
        /// <summary>
        /// Only removals trigger renumbering. Items added by HandleAdd already carry the next
        /// number.
        /// </summary>
        private void WqmTtxsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                UpdateWqmTtxs();
            }
        }

        /// <summary>
        /// Sorts by ScenarioNumber and reassigns 1..n to the same objects. For example, after
        /// removing 2 from 1, 2, 3, the old 3 becomes 2. It then leaves edit mode and resets the
        /// draft.
        /// </summary>
        private void UpdateWqmTtxs()
        {
            var orderedScenarios = new ObservableCollection<PritavikTtxWqm>(Model.WqmTtxs.OrderBy(x => x.ScenarioNumber));
            short i = 1;
            foreach (var wqmTtx in orderedScenarios)
            {
                wqmTtx.ScenarioNumber = i++;
            }

            NextScenarioNumber = Model.WqmTtxs.Count() + 1;
            IsSaveAvailable = false;
            ReSetScreen();

        }

        /// <summary>
        /// Stamps the number first so the validator sees it, and fills the text labels from the
        /// flags. On failure, errors go to Model.Errors with a popup and the draft stays as
        /// entered.
        /// </summary>
        private void HandleAdd(object parameter)
        {
            Model.WqmTtx.ScenarioNumber = (short)NextScenarioNumber;
            SetValidReal();
            Model.ClearErrors();
            if (Model.WqmTtx != null)
            {
                var validator = new TtxWqmValidator();
                var result = validator.Validate(Model.WqmTtx);

                if (!result.IsValid)
                {
                    foreach (var failure in result.Errors)
                    {
                        ModelError error = new ModelError(failure.PropertyName, failure.ErrorMessage,
                                                          ModelErrorType.Validation);
                        Model.Errors.Add(error);
                    }
                    ValidationErrors validationErrors = new ValidationErrors(Model);
                    validationErrors.DisplayPopup();
                    return;
                }

                // Adds the draft object itself to the list. ReSetScreen then gives the form a new
                // object, so later typing does not change the added scenario.
                Model.WqmTtxs.Add(Model.WqmTtx);
                ReSetScreen();
            }
            else
            {
                ModelError error = new ModelError("", "Please enter the scenario details to add.", ModelErrorType.Validation);
                Model.Errors.Add(error);
                ValidationErrors validationErrors = new ValidationErrors(Model);
                validationErrors.DisplayPopup();
            }


        }

        /// <summary>
        /// With neither radio chosen, both flags are false, so the labels become "Invalid" and
        /// "Simulated".
        /// </summary>
        private void SetValidReal()
        {
            Model.WqmTtx.ValidInvalid = (IsValid) ? "Valid" : "Invalid";
            Model.WqmTtx.RealSimulated = (IsReal) ? "Real" : "Simulated";
        }

        /// <summary>
        /// Validates the draft copy made by Edit. It then finds the listed scenario with the same
        /// ScenarioNumber and copies the edited fields onto it; the number itself is not changed.
        /// </summary>
        private void HandleSave(object parameter)
        {
            Model.ClearErrors();
            if (Model.WqmTtx != null)
            {
                SetValidReal();
                var validator = new TtxWqmValidator();
                var result = validator.Validate(Model.WqmTtx);

                if (!result.IsValid)
                {
                    foreach (var failure in result.Errors)
                    {
                        ModelError error = new ModelError(failure.PropertyName, failure.ErrorMessage,
                                                          ModelErrorType.Validation);
                        Model.Errors.Add(error);
                    }
                    ValidationErrors validationErrors = new ValidationErrors(Model);
                    validationErrors.DisplayPopup();
                    return;
                }
                var scenario = Model.WqmTtxs.FirstOrDefault(x => x.ScenarioNumber == Model.WqmTtx.ScenarioNumber);
                scenario.AlertCauseId = Model.WqmTtx.AlertCauseId;
                scenario.AlertCauseOther = Model.WqmTtx.AlertCauseOther;
                scenario.Concentration = Model.WqmTtx.Concentration;
                scenario.Contaminant = Model.WqmTtx.Contaminant;
                scenario.IsReal = Model.WqmTtx.IsReal;
                scenario.IsValid = Model.WqmTtx.IsValid;
                scenario.RealSimulated = (Model.WqmTtx.IsReal) ? "Real" : "Simulated";
                scenario.ValidInvalid = (Model.WqmTtx.IsValid) ? "Valid" : "Invalid";
                IsSaveAvailable = false;
                ReSetScreen();
            }
            else
            {
                ModelError error = new ModelError("",
                    "Please select the Scenario for which you want to enter information by clicking the 'Edit' button.", ModelErrorType.Validation);
                Model.Errors.Add(error);
                ValidationErrors validationErrors = new ValidationErrors(Model);
                validationErrors.DisplayPopup();
            }
        }

        /// <summary>
        /// Discards the draft and any edit in progress, and returns to add mode.
        /// </summary>
        private void handleCancelCommand(object parameter)
        {
            IsSaveAvailable = false;
            ReSetScreen();
        }

        /// <summary>
        /// Replaces the draft with a new object and clears every flag and the selected cause. The
        /// next number is recomputed from the list.
        /// </summary>
        private void ReSetScreen()
        {
            Model.WqmTtx = new PritavikTtxWqm();
            Model.WqmTtx.IsReal = false;
            Model.WqmTtx.IsValid = false;
            Model.WqmTtx.RealSimulated = string.Empty;
            Model.WqmTtx.ValidInvalid = string.Empty;
            IsReal = false;
            IsSimulated = false;
            IsValid = false;
            IsInValid = false;
            // The flag setters above leave the draft true: IsSimulated=false writes IsReal = true,
            // and IsInValid=false writes IsValid = true. Both are cleared again here.
            Model.WqmTtx.IsReal = false;
            Model.WqmTtx.IsValid = false;
            SelectedAlartCause = null;
            NextScenarioNumber = Model.WqmTtxs.Count() + 1;

        }

        /// <summary>
        /// Gives Edit a separate object, so form changes reach the listed scenario only when Save
        /// copies them back. The labels are rebuilt from the two flags.
        /// </summary>
        private PritavikTtxWqm CopyTtxWqm(PritavikTtxWqm ttxWqm)
        {
            PritavikTtxWqm copy = new PritavikTtxWqm()
                                {
                                    ScenarioNumber = ttxWqm.ScenarioNumber,
                                    AlertCauseId = ttxWqm.AlertCauseId,
                                    AlertCauseOther = ttxWqm.AlertCauseOther,
                                    Concentration = ttxWqm.Concentration,
                                    Contaminant = ttxWqm.Contaminant,
                                    IsReal = ttxWqm.IsReal,
                                    IsValid = ttxWqm.IsValid,
                                    RealSimulated = (ttxWqm.IsReal) ? "Real" : "Simulated",
                                    ValidInvalid = (ttxWqm.IsValid) ? "Valid" : "Invalid"
                                };
            return copy;

        }

        /// <summary>
        /// Resets the screen first, then enters save mode. The parameter must be a PritavikTtxWqm
        /// taken from the list; the draft becomes a copy of it.
        /// </summary>
        private void HandleEditScenario(object parameter)
        {
            ReSetScreen();
            IsSaveAvailable = true;
            PritavikTtxWqm scenarioNumber = (PritavikTtxWqm)parameter;
            Model.WqmTtx = CopyTtxWqm(scenarioNumber);
            NextScenarioNumber = Model.WqmTtx.ScenarioNumber;
            // Must run before the cause lookup below, because setting the valid/invalid flags
            // rebuilds AlertCausesList to match the scenario's validity.
            SetRealValidChecked();

            // If the stored cause id is not in the rebuilt list, the selection becomes null, and
            // the override then clears the draft's AlertCauseId.
            SelectedAlartCause = (Model.WqmTtx.AlertCauseId == null)
                                     ? null
                                     : AlertCausesList.FirstOrDefault(
                                         n => n.Id == Model.WqmTtx.AlertCauseId);
            if (SelectedAlartCause != null)
            {
                if (SelectedAlartCause.Id == 27 || SelectedAlartCause.Id == 28)
                {
                    ShowAlertOther = true;
                    return;
                }
            }
            if (SelectedAlartCause != null && SelectedAlartCause.Id == 19)
            {
                ShowContamination = true;
                return;
            }
            // For any cause other than 19, 27 or 28 (or no cause), the other-cause text on the
            // draft is emptied before saving.
            Model.WqmTtx.AlertCauseOther = string.Empty;
        }

        /// <summary>
        /// Sets each pair in order so both setters write the same value to the draft. For example,
        /// IsReal=true and IsSimulated=false both leave IsReal true.
        /// </summary>
        private void SetRealValidChecked()
        {
            if (Model.WqmTtx.IsReal)
            {
                IsReal = true;
                IsSimulated = false;
            }
            else
            {
                IsReal = false;
                IsSimulated = true;
            }
            if (Model.WqmTtx.IsValid)
            {
                IsValid = true;
                IsInValid = false;
            }
            else
            {
                IsValid = false;
                IsInValid = true;
            }
        }

        #endregion
    }
}
