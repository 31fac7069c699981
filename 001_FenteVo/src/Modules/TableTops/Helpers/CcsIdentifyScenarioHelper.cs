namespace FenteVo.Modules.TableTops.Helpers
{
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows.Input;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;
    using FenteVo.Source.Validators;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Modules.TableTops.Services;
    using FenteVo.Modules.TableTops.Views;
    using FluentValidation;
    using FluentValidation.Results;

    /// <summary>
    /// View Helper for the CcsIdentifyScenarios interface.
    /// </summary>
    public class CcsIdentifyScenarioHelper : BaseViewHelper<ICcsIdentifyScenarios, CcsTtxModel>
    {
        private ITtxService service;

        /// <summary>
        /// Initializes a new instance of the CcsIdentifyScenarioHelper class.
        /// </summary>
        /// <param name="view">The view instance that this helper supports.</param>
        /// <param name="model">The view model instance.</param>
        /// <param name="service">The service instance.</param>
        public CcsIdentifyScenarioHelper(ICcsIdentifyScenarios view, CcsTtxModel model, ITtxService service)
            : base(view, model)
        {
            this.service = service;

            // Create a new PritavikTtxCcs and give it a scenario number
            Model.CcsTtx = new PritavikTtxCcs();
            // Scenario numbers are 1-based and match list position, so a new draft takes Count +
            // 1. With three scenarios listed, the draft becomes scenario 4.
            Model.CcsTtx.ScenarioNumber = (short)(Model.CcsTtxs.Count + 1);

            this.AddClicked = new ActionCommand(this.HandleAdd);
            this.EditDetailsClicked = new ActionCommand(this.HandleEditDetails);
            this.SaveClicked = new ActionCommand(this.HandleSave);
            this.CancelClicked = new ActionCommand(this.HandleCancel);
            this.CauseSelectionChanged = new ActionCommand(this.HandleCauseSelectionChanged);

            // Every removal from the list passes through this handler, so the remaining numbers
            // close the gap whatever removed the item.
            Model.CcsTtxs.CollectionChanged += new NotifyCollectionChangedEventHandler(CcsTtxsChanged);

            // The edit buttons stay hidden until a scenario is picked with Edit.
            View.ShowHideBtns(false);
        }

        #region ICommand Properties

        /// <summary>
        /// Gets or sets the command to invoke then the user clicks on 'Add' button.
        /// </summary>
        public ICommand AddClicked { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke then the user clicks on 'Edit' button.
        /// </summary>
        public ICommand EditDetailsClicked { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke then the user clicks on 'Save' button.
        /// </summary>
        public ICommand SaveClicked { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke then the user clicks on 'Cancel' button.
        /// </summary>
        public ICommand CancelClicked { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke then the user changes the Alert Cause selection.
        /// </summary>
        public ICommand CauseSelectionChanged { get; set; }

        #endregion // ICommand Properties

        private void CcsTtxsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // If a Scenario was removed, update all the scenario numbers
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                // Each removed scenario shifts every higher number down by one, keeping the
                // numbers contiguous.
                foreach (PritavikTtxCcs ccs in e.OldItems)
                {
                    UpdateScenarioNumbers(ccs.ScenarioNumber);
                }
                // The form is reset after renumbering. This gives the draft Count + 1 from the
                // shorter list and drops any edit copy whose number may just have shifted.
                this.ResetForm();
            }
        }

        /// <summary>
        /// Update the scenario numbers for all of the scenarios in the collection.
        /// </summary>
        /// <param name="num">the scenario number of the removed scenario</param>
        private void UpdateScenarioNumbers(int num)
        {
            foreach (PritavikTtxCcs ccs in Model.CcsTtxs)
            {
                // Update the scenario number for all scenarios greater then num
                if (ccs.ScenarioNumber > num)
                {
                    // Removing scenario 2 of 4 turns 3 and 4 into 2 and 3.
                    ccs.ScenarioNumber -= 1;
                }
            }
        }

        /// <summary>
        /// Off load adding to helper.
        /// </summary>
        /// <param name="parameter">In this case nothing.</param>
        private void HandleAdd(object parameter)
        {
            // Reset the Real / Valid text fields on addition to check for user input
            Model.CcsTtx.RealSimulated = "";

            // Update the IsReal and IsValid properties
            this.SetRealValidText();

            // Clear the ModelErrors collection
            Model.ClearErrors();

            if (Model.CcsTtx != null)
            {
                // Validate the Ttx scenario for adding

                TtxCcsValidator validator = new TtxCcsValidator();
                // Validation runs on the draft, not on a list item. A failed check leaves the
                // draft in place so the user can correct it.
                ValidationResult results = validator.Validate(Model.CcsTtx);

                // If validation fails, populate Model.Errors
                if (!results.IsValid)
                {
                    foreach (ValidationFailure failure in results.Errors)
                    {
                        // The property name is kept with each failure so the popup can tie the
                        // message to its field.
                        ModelError error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(error);
                    }

                    // Show the errors collection in a popup window
                    ValidationErrors popup = new ValidationErrors(this.Model);
                    popup.DisplayPopup();

                }
                // Validation passes 
                else
                {
                    // Add the Scenario to the Scenario List
                    Model.CcsTtxs.Add(Model.CcsTtx);

                    // Clear the Scenario and create a new instance
                    this.ResetForm();
                }
            }
            else
            {
                // An empty property name marks this as a form-level error rather than a field
                // error.
                ModelError error = new ModelError("", "Please enter the scenario details to add.", ModelErrorType.Validation);
                Model.Errors.Add(error);

                // Show the errors collection in a popup window
                ValidationErrors popup = new ValidationErrors(this.Model);
                popup.DisplayPopup();
            }
        }

        /// <summary>
        /// Off load alert cause selection changed to helper.
        /// </summary>
        /// <param name="parameter">In this case the newly selected alert cause object.</param>
        private void HandleCauseSelectionChanged(object parameter)
        {
            // A null selection leaves the Other field's visibility and text unchanged.
            if (parameter != null)
            {
                PritavikAlertCause cause = (PritavikAlertCause)parameter;
                // Only the cause with Id 6 shows the free-text Other field.
                if (cause.Id == 6)
                {
                    View.ShowHideOtherField(System.Windows.Visibility.Visible);
                }
                else
                {
                    View.ShowHideOtherField(System.Windows.Visibility.Collapsed);

                    // Clear the AlertCauseOther text
                    if (Model.CcsTtx != null)
                    {
                        // Any other cause blanks the Other text, so a value typed earlier is not
                        // kept with the new cause.
                        Model.CcsTtx.AlertCauseOther = "";
                    }
                }
            }
        }

        /// <summary>
        /// Offload editing ccs ttxs in helpers.
        /// </summary>
        /// <param name="parameter">The PritavikTtxCcs to edit.</param>
        private void HandleEditDetails(object parameter)
        {
            // The command parameter must be a PritavikTtxCcs, or the cast throws InvalidCastException.
            PritavikTtxCcs ccs = (PritavikTtxCcs)parameter;

            // Editing works on a copy. The list item changes only on Save, and Cancel just
            // discards the copy.
            Model.CcsTtx = CopyDetails(ccs);

            // Update and Hide/Collapse according to the PritavikTtxCcs properties
            this.SetRealValidChecked();

            // The edit buttons show only while a copy is loaded. ResetForm hides them again.
            this.View.ShowHideBtns(true);
        }

        /// <summary>
        /// Off load saving to helper.
        /// </summary>
        /// <param name="parameter">In this case nothing.</param>
        private void HandleSave(object parameter)
        {
            // Update the IsReal and IsValid properties
            this.SetRealValidText();

            // Clear the ModelErrors collection
            Model.ClearErrors();

            if (Model.CcsTtx != null)
            {
                // Validate the Ttx scenario for adding

                TtxCcsValidator validator = new TtxCcsValidator();
                ValidationResult results = validator.Validate(Model.CcsTtx);

                // If validation fails, populate Model.Errors
                if (!results.IsValid)
                {
                    foreach (ValidationFailure failure in results.Errors)
                    {
                        ModelError error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(error);
                    }

                    // Show the errors collection in a popup window
                    ValidationErrors popup = new ValidationErrors(this.Model);
                    popup.DisplayPopup();
                }
                // Validation passes 
                else
                {
                    // Update the current Alert Info
                    PritavikTtxCcs ccs = Model.CcsTtxs.FirstOrDefault(x => x.ScenarioNumber == Model.CcsTtx.ScenarioNumber);
                    // The list item is matched by ScenarioNumber, which the copy keeps. All other
                    // edited fields are written back, but the number itself is not.
                    ccs.AlertCauseId = Model.CcsTtx.AlertCauseId;
                    ccs.AlertCauseOther = Model.CcsTtx.AlertCauseOther;
                    ccs.IsReal = Model.CcsTtx.IsReal;
                    ccs.IsValid = Model.CcsTtx.IsValid;
                    ccs.RealSimulated = Model.CcsTtx.RealSimulated;
                    ccs.ValidInvalid = Model.CcsTtx.ValidInvalid;

                    // Clear the Scenario and create a new instance
                    this.ResetForm();
                }
            }
            else
            {
                // This message points the user to Edit because Save only updates an existing
                // scenario.
                ModelError error = new ModelError("", "Please select the Scenario for which you want to enter information by clicking the 'Edit' button.", ModelErrorType.Validation);
                Model.Errors.Add(error);

                // Show the errors collection in a popup window
                ValidationErrors popup = new ValidationErrors(this.Model);
                popup.DisplayPopup();
            }
        }

        /// <summary>
        /// Offload canceling editing ccs ttxs.
        /// </summary>
        /// <param name="parameter">In this case nothing.</param>
        private void HandleCancel(object parameter)
        {
            ResetForm();
        }

        /// <summary>
        /// Sets the IsReal and IsValid properties according to the RealSimulated and ValidInvalid texts.
        /// </summary>
        private void SetRealValidText()
        {
            // Reset the Real / Valid text fields on addition to check for user input
            Model.CcsTtx.RealSimulated = "";
            // The checkbox flags are the source here. If both Real and Simulated are set, Real
            // wins. If neither is set, the text stays empty.
            if (Model.CcsTtx.IsRealScenario)
            {
                Model.CcsTtx.RealSimulated = "Real";
            }
            else if (Model.CcsTtx.IsSimulatedScenario)
            {
                Model.CcsTtx.RealSimulated = "Simulated";
            }

            // The same rule applies to Valid and Invalid: Valid wins, and neither leaves the text
            // empty.
            Model.CcsTtx.ValidInvalid = "";
            if (Model.CcsTtx.IsValidScenario)
            {
                Model.CcsTtx.ValidInvalid = "Valid";
            }
            else if (Model.CcsTtx.IsInvalidScenario)
            {
                Model.CcsTtx.ValidInvalid = "Invalid";
            }

            // Update the IsReal and IsValid properties
            if (Model.CcsTtx.RealSimulated.CompareTo("Real") == 0)
            {
                // IsReal is true only for "Real". Simulated and unset both give false, so only the
                // text tells them apart.
                Model.CcsTtx.IsReal = true;
            }
            else
            {
                Model.CcsTtx.IsReal = false;
            }
            // IsValid is true only for "Valid". Invalid and unset both give false.
            if (Model.CcsTtx.ValidInvalid.CompareTo("Valid") == 0)
            {
                Model.CcsTtx.IsValid = true;
            }
            else
            {
                Model.CcsTtx.IsValid = false;
            }
        }

        /// <summary>
        /// Sets the Real/Valid checkbox properties according to the RealSimulated and ValidInvalid texts.
        /// </summary>
        private void SetRealValidChecked()
        {
            // This mirrors SetRealValidText. Each flag is assigned in both branches, and the
            // comparison is case-sensitive, so any other text leaves all four flags false.
            if (Model.CcsTtx.RealSimulated == "Real")
            {
                Model.CcsTtx.IsRealScenario = true;
            }
            else
            {
                Model.CcsTtx.IsRealScenario = false;
            }

            if (Model.CcsTtx.RealSimulated == "Simulated")
            {
                Model.CcsTtx.IsSimulatedScenario = true;
            }
            else
            {
                Model.CcsTtx.IsSimulatedScenario = false;
            }

            if (Model.CcsTtx.ValidInvalid == "Valid")
            {
                Model.CcsTtx.IsValidScenario = true;
            }
            else
            {
                Model.CcsTtx.IsValidScenario = false;
            }

            if (Model.CcsTtx.ValidInvalid == "Invalid")
            {
                Model.CcsTtx.IsInvalidScenario = true;
            }
            else
            {
                Model.CcsTtx.IsInvalidScenario = false;
            }
        }

        /// <summary>
        /// Reset the Form to allow for brand new scenario.
        /// </summary>
        private void ResetForm()
        {
            // Clear the Scenario and create a new instance
            Model.CcsTtx = new PritavikTtxCcs();
            // This follows the same numbering rule as the constructor, using the list count at
            // reset time.
            Model.CcsTtx.ScenarioNumber = (short)(Model.CcsTtxs.Count + 1);

            // Hide the edit buttons and the other field
            this.View.ShowHideBtns(false);
            // The fresh draft has no cause selected, so the Other field is collapsed with it.
            this.View.ShowHideOtherField(System.Windows.Visibility.Collapsed);
        }

        /// <summary>
        /// Copy the details of the PritavikTtxCcs to the current CcsTtx.
        /// </summary>
        /// <param name="ccs">PritavikTtxCcs to copy</param>
        /// <returns>PritavikTtxCcs that represents the current CcsTtx</returns>
        private PritavikTtxCcs CopyDetails(PritavikTtxCcs ccs)
        {
            // The checkbox flags are not copied. SetRealValidChecked rebuilds them from the
            // RealSimulated and ValidInvalid texts afterwards.
            PritavikTtxCcs copy = new PritavikTtxCcs()
                    {
                        ScenarioNumber = ccs.ScenarioNumber,
                        AlertCauseId = ccs.AlertCauseId,
                        AlertCauseOther = ccs.AlertCauseOther,
                        IsReal = ccs.IsReal,
                        IsValid = ccs.IsValid,
                        RealSimulated = ccs.RealSimulated,
                        ValidInvalid = ccs.ValidInvalid
                    };

            return copy;
        }
    }
}
