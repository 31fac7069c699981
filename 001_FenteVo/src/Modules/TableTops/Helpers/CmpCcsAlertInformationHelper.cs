namespace FenteVo.Modules.TableTops.Helpers
{
    using System.Windows;
    using System.Windows.Input;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;
    using FenteVo.Source.Validators;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Modules.TableTops.Services;
    using FenteVo.Modules.TableTops.Views;
    using FenteVo.Modules.TableTops.Validators;
    using FluentValidation;
    using FluentValidation.Results;

    /// <summary>
    /// View Helper for the CmpAlertInformation interface.
    /// </summary>
    public class CmpCcsAlertInformationHelper : BaseViewHelper<ICmpCcsAlertInformation, CmpTtxModel>
    {
        private ICmpTtxService service;
        /// <summary>
        /// The count is held as text so that non-numeric input can be stored and then rejected when
        /// parsed.
        /// </summary>
        private string numberOfComplaints;

        /// <summary>
        /// Gets or sets the command to invoke then the user clicks on 'Add Info' button.
        /// </summary>
        public System.Windows.Input.ICommand AddInfoClicked { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke then the user clicks on 'Complaint Details' button.
        /// </summary>
        public ICommand ComplaintDetailsClicked { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke then the user clicks on 'Add/Edit' button.
        /// </summary>
        public ICommand AddEditDetailsClicked { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke then the user clicks on 'Save' button.
        /// </summary>
        public ICommand SaveClicked { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke when number of complaints are changed.
        /// </summary>
        public ICommand NumberOfComplaintsChanged { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke then the user changes the Data Stream selection.
        /// </summary>
        public ICommand DataStreamSelectionChanged { get; set; }

        /// <summary>
        /// Gets or sets the NumberOfComplaints of the CmpCcsDetail.
        /// </summary>
        public string NumberOfComplaints
        {
            get { return numberOfComplaints; }
            set 
            {
                this.numberOfComplaints = value;
                this.NotifyPropertyChanged("NumberOfComplaints");
                // Without a selected detail the text is only stored. Nothing is parsed or resized.
                if (Model.CcsDetail != null)
                {
                    this.HandleNumberOfComplaintsChanged();
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the CmpCcsAlertInformationHelper class.
        /// </summary>
        /// <param name="view">The view instance that this helper supports.</param>
        /// <param name="model">The view model instance.</param>
        /// <param name="service">The service instance.</param>
        public CmpCcsAlertInformationHelper(ICmpCcsAlertInformation view, CmpTtxModel model, ICmpTtxService service)
            : base(view, model)
        {
            this.service = service;
            AddInfoClicked = new ActionCommand(this.HandleAddInfoClicked);
            ComplaintDetailsClicked = new ActionCommand(this.HandleComplaintDetails);
            AddEditDetailsClicked = new ActionCommand(this.HandleAddEditDetails);
            SaveClicked = new ActionCommand(this.HandleSave);
            DataStreamSelectionChanged = new ActionCommand(this.HandleDataStreamSelectionChanged);
        }

        /// <summary>
        /// Off load adding to helper.
        /// </summary>
        /// <param name="parameter">In this case nothing.</param>
        private void HandleAddInfoClicked(object parameter)
        {
            IPopup popup = new Ccs3d();
            popup.DisplayPopup();
        }

        /// <summary>
        /// Off load Data Stream selection changed to helper.
        /// </summary>
        /// <param name="parameter">In this case the newly selected data stream object.</param>
        private void HandleDataStreamSelectionChanged(object parameter)
        {
            if (parameter != null)
            {
                PritavikAlarmType dataStream = (PritavikAlarmType)parameter;
                // Only the data stream with Id 127 shows the free-text Other field.
                if (dataStream.Id == 127)
                {
                    View.ShowHideOtherField(System.Windows.Visibility.Visible);
                }
                else
                {
                    View.ShowHideOtherField(System.Windows.Visibility.Collapsed);

                    if (Model.CcsDetail != null)
                    {
                        // Any other data stream blanks AlarmTypeOther, so a value typed earlier is
                        // not kept with the new choice.
                        Model.CcsDetail.AlarmTypeOther = "";
                    }
                }
            }
        }

        /// <summary>
        /// Offload number of complaints being changed from occuring.
        /// </summary>
        private void HandleNumberOfComplaintsChanged()
        {
            // Empty text sets the count to null and empties the complaint list.
            if (!string.IsNullOrEmpty(NumberOfComplaints))
            {
                int num;
                // Input that is non-numeric or outside int range fails TryParse. The message is
                // shown and the detail is left unchanged.
                var result = int.TryParse(NumberOfComplaints, out num);
                if (result)
                {
                    if (Model.CcsDetail.NumberOfComplaints != null)
                    {
                        // When a count is already stored, any count of zero or more resizes the
                        // list to the new value.
                        if (num >= 0 && num <= short.MaxValue && (Model.CcsDetail.NumberOfComplaints >= 0 ||
                        (Model.CcsDetail.PritavikTtxCmCcsDetailComplains != null && Model.CcsDetail.PritavikTtxCmCcsDetailComplains.Count != num))) 
                        {
                            // num is within 0..short.MaxValue here, so the cast is exact.
                            this.ResetComplaintDetails((short)num);
                        }
                    } 
                    else
                    {
                        // On first entry only the count is recorded. The list is sized when
                        // Complaint Details is opened.
                        Model.CcsDetail.NumberOfComplaints = (short)num;
                    }
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Complaints");
                }
            }
            else
            {
                Model.CcsDetail.NumberOfComplaints = null;
                Model.CcsDetail.PritavikTtxCmCcsDetailComplains.Clear();
            }
        }

        /// <summary>
        /// Offload opening complaint details to helper.
        /// </summary>
        /// <param name="parameter">In this case nothing.</param>
        private void HandleComplaintDetails(object parameter)
        {
            // With no detail selected or an empty count, the button does nothing.
            if (Model.CcsDetail != null && !string.IsNullOrEmpty(NumberOfComplaints))
            {
                // A null or zero stored count shows the message and opens no popup.
                if (Model.CcsDetail.NumberOfComplaints != null && Model.CcsDetail.NumberOfComplaints > 0)
                {
                    // The list is brought to the stored count first, so the popup gets exactly one
                    // row per complaint.
                    if (Model.CcsDetail.PritavikTtxCmCcsDetailComplains == null ||
                    Model.CcsDetail.PritavikTtxCmCcsDetailComplains.Count != Model.CcsDetail.NumberOfComplaints)
                    {
                        this.ResetComplaintDetails((short)Model.CcsDetail.NumberOfComplaints);
                    }

                    IPopup popup = new CmpCcsDetailComplain(Model.CcsDetail);
                    popup.DisplayPopup();
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Complaints");
                }
            }
        }

        /// <summary>
        /// Reset the number of PritavikTtxCmCcsDetailComplains to equal the given number.
        /// </summary>
        /// <param name="number">the new number of PritavikTtxCmCcsDetailComplains</param>
        private void ResetComplaintDetails(short number)
        {
            // The count is set before resizing because both loops compare against it.
            Model.CcsDetail.NumberOfComplaints = number;

            int size = Model.CcsDetail.PritavikTtxCmCcsDetailComplains.Count;
            if (Model.CcsDetail.NumberOfComplaints > size)
            {
                // New rows continue the numbering. Growing from 2 to 5 adds ComplainNumber 3, 4
                // and 5, each with today's date at midnight.
                for (int i = size; i < Model.CcsDetail.NumberOfComplaints; i++)
                {
                    Model.CcsDetail.PritavikTtxCmCcsDetailComplains.Add(new PritavikTtxCmCcsDetailComplain()
                    {
                        ComplainNumber = (short)(i + 1),
                        Time = System.DateTime.Today
                    });
                }
            }
            else
            {
                if (Model.CcsDetail.NumberOfComplaints < size)
                {
                    // Rows are removed from the end backwards so indices stay valid and the
                    // remaining rows keep numbers 1..n. Going from 5 to 2 removes indices 4, 3 and
                    // 2. An equal count changes nothing.
                    for (int j = size - 1; j >= Model.CcsDetail.NumberOfComplaints; j--)
                    {
                        Model.CcsDetail.PritavikTtxCmCcsDetailComplains.RemoveAt(j);
                    }
                }
            }
        }

        /// <summary>
        /// Off load toggling Add/Details button to helper.
        /// </summary>
        /// <param name="parameter">The object alarm and notification that is being edited.</param>
        private void HandleAddEditDetails(object parameter)
        {
            // Unlike scenario editing, no copy is taken here. The selected object itself becomes
            // Model.CcsDetail.
            PritavikTtxCmCcsDetail detail = (PritavikTtxCmCcsDetail)parameter;
            Model.CcsDetail = detail;
            // Setting the property runs its setter with the new detail already selected. A stored
            // count resizes the list to match it, and a null count clears the list.
            NumberOfComplaints = Model.CcsDetail.NumberOfComplaints != null ? Model.CcsDetail.NumberOfComplaints.ToString() : string.Empty;
        }

        /// <summary>
        /// Off load updating Number of Complaints to helper.
        /// </summary>
        /// <param name="parameter">In this case nothing.</param>
        private void HandleSave(object parameter)
        {
            PritavikTtxCmCcsDetail detail = Model.CcsDetail;
            Model.ClearErrors();

            // Save requires a detail picked with Details and an AlertNumber. No service call is
            // made here.
            if (detail != null && detail.AlertNumber != null)
            {
                TtxCmpCcsDetailValidator validator = new TtxCmpCcsDetailValidator();
                ValidationResult results = validator.Validate(detail);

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
                else
                {
                    // The blank detail must be in place before the text is cleared. Clearing the
                    // text first would null the saved detail's count and empty its complaint list.
                    Model.CcsDetail = new PritavikTtxCmCcsDetail();
                    NumberOfComplaints = string.Empty;
                }
            }
            else
            {
                ModelError error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                Model.Errors.Add(error);

                // Show the errors collection in a popup window
                ValidationErrors popup = new ValidationErrors(this.Model);
                popup.DisplayPopup();
            }
        }
    }
}
