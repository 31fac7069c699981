/*
 * Drives the CCS alert information view over an FfsModel. It keeps the complaint-count text and
 * the complaint rows of the model's CcsDetail in step, toggles the alarm-type other field, opens
 * popups and validates the detail on save. Choosing a detail through AddEditDetailsClicked makes
 * it the model's CcsDetail and writes its stored count into NumberOfComplaints. That setter then
 * resizes the complaint rows through HandleNumberOfComplaintsChanged and ResetComplaintDetails.
 * The complaint-details popup opens only after the row count matches the stored count, and a
 * successful save replaces CcsDetail with a new empty detail and clears the count text.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Source.Validators;
using FenteVo.Source.UI;
using FenteVo.Source.Models;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class CcsAlertInformationHelper : BaseViewHelper<ICcsAlertInformation, FfsModel>
    {
        private IFfsService service;
        /// <summary>
        /// Raw text of the complaint count as typed, kept apart from the model's Int16? count so
        /// that text which fails to parse can still sit in the box.
        /// </summary>
        private string numberOfComplaints;

        public ICommand AddInfoClicked { get; set; }
        public ICommand ComplaintDetailsClicked { get; set; }
        public ICommand AddEditDetailsClicked { get; set; }
        public ICommand SaveClicked { get; set; }
        public ICommand NumberOfComplaintsChanged { get; set; }
        public ICommand DataStreamSelectionChanged { get; set; }

        /// <summary>
        /// Setting this notifies the view first. Only when a CcsDetail is loaded does it then parse
        /// the text and resize the complaint rows; with no detail the text is held and the model is
        /// untouched.
        /// </summary>
        public string NumberOfComplaints
        {
            get { return numberOfComplaints; }
            set
            {
                numberOfComplaints = value;
                NotifyPropertyChanged("NumberOfComplaints");

                if (this.Model.CcsDetail != null)
                {
                    this.HandleNumberOfComplaintsChanged();
                }
            }
        }

        public CcsAlertInformationHelper(ICcsAlertInformation view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;

            this.AddInfoClicked = new ActionCommand(this.HandleAddInfoClicked);
            this.ComplaintDetailsClicked = new ActionCommand(this.HandleComplaintDetails);
            this.AddEditDetailsClicked = new ActionCommand(this.HandleAddEditDetails);
            this.SaveClicked = new ActionCommand(this.HandleSave);
            this.DataStreamSelectionChanged = new ActionCommand(this.HandleDataStreamSelectionChanged)
            ;
        }

        private void HandleAddInfoClicked(object parameter)
        {
            IPopup popup = new Ccs3d();
            popup.DisplayPopup();
        }

        /// <summary>
        /// The parameter is the selected PritavikAlarmType. A null selection leaves the other field as
        /// it is.
        /// </summary>
        private void HandleDataStreamSelectionChanged(object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be a PritavikAlarmType; any other non-null object makes this
                // cast throw.
                PritavikAlarmType t = (PritavikAlarmType) parameter;
                
                // Ids 49 and 57 are the only selections that show the other field.
                if (t.Id == 49 || t.Id==57)
                {
                    View.ShowHideOtherField(Visibility.Visible);
                }
                else
                {
                    View.ShowHideOtherField(Visibility.Collapsed);
                    
                    if (this.Model.CcsDetail != null)
                    {
                        // Blanks any other text already entered, so the hidden field carries no
                        // leftover value into the detail.
                        this.Model.CcsDetail.AlarmTypeOther = "";
                    }
                }
            }
        }

        /// <summary>
        /// Empty text clears the count and every complaint row. Text that is not a whole number
        /// from 0 to 32767 shows a message and leaves the model unchanged. CcsDetail must not be null here.
        /// </summary>
        private void HandleNumberOfComplaintsChanged()
        {
            if (!String.IsNullOrEmpty(this.NumberOfComplaints))
            {
                int number;

                // The upper bound matches the Int16 casts below, so the cast cannot wrap. For
                // example "40000" parses but fails the range check and shows the message, and "-3"
                // and "2.5" fail as well.
                bool success = Int32.TryParse(this.NumberOfComplaints, out number) &&
                    number >= 0 && number <= Int16.MaxValue;

                if (success)
                {
                    // If we already have values stored within rows and have
                    // changed the value of number of complaints then we need
                    // to add / delete rows from the detail

                    if (this.Model.CcsDetail.NumberOfComplaints != null)
                    {
                        // When a count is already stored, any non-negative stored count sends this
                        // to ResetComplaintDetails, which writes the new count and adds or removes
                        // rows; the row-count comparison only matters for a negative stored count.
                        if (this.Model.CcsDetail.NumberOfComplaints >= 0 ||
                            (this.Model.CcsDetail.PritavikFfsCcsDetailComplains != null &&
                           this.Model.CcsDetail.PritavikFfsCcsDetailComplains.Count != number))
                        {
                            this.ResetComplaintDetails((Int16)number);
                        }
                    }
                    else
                    {
                        // With no stored count only the count is set here; the rows are added
                        // later by HandleComplaintDetails before its popup opens.
                        this.Model.CcsDetail.NumberOfComplaints = (Int16)number;
                    }
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Complaints");
                }

            }
            else
            {
                this.Model.CcsDetail.NumberOfComplaints = null;

                this.Model.CcsDetail.PritavikFfsCcsDetailComplains.Clear();
            }
        }

        private void HandleComplaintDetails(object parameter)
        {
            // Does nothing when no detail is loaded or the count text is empty; the count checked
            // below is the model's stored value, not the text.
            if (this.Model.CcsDetail != null && !String.IsNullOrEmpty(this.NumberOfComplaints))
            {
                IPopup popup;

                if (this.Model.CcsDetail.NumberOfComplaints != null &&
                    this.Model.CcsDetail.NumberOfComplaints > 0)
                {
                    // Make sure that there are the same number
                    // of child records as number of complaints
                    if (this.Model.CcsDetail.PritavikFfsCcsDetailComplains == null ||
                        this.Model.CcsDetail.PritavikFfsCcsDetailComplains.Count != this.Model.CcsDetail.NumberOfComplaints)
                    {
                        // For example, a stored count of 3 with 1 row adds rows numbered 2 and 3,
                        // so the popup shows one row per complaint.
                        ResetComplaintDetails(this.Model.CcsDetail.NumberOfComplaints.Value);
                    }

                    // The popup receives the whole CcsDetail, including its complaint rows.
                    popup = new CcsDetailComplain(this.Model.CcsDetail);
                    popup.DisplayPopup();
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Complaints");
                }
            }
        }

        /// <summary>
        /// Sets the stored count, then grows or shrinks the row list to match, and the list must
        /// not be null. New rows get ComplainNumber index+1, so a count of 2 and a number of 4 adds
        /// rows 3 and 4. Shrinking removes from the end, so a count of 3 and a number of 1 removes
        /// indexes 2 then 1 and keeps the first row. Removing from the back keeps the lower indexes
        /// valid during the loop.
        /// </summary>
        private void ResetComplaintDetails(Int16 number)
        {
            this.Model.CcsDetail.NumberOfComplaints = number;

            int count = this.Model.CcsDetail.PritavikFfsCcsDetailComplains.Count;

            if (this.Model.CcsDetail.NumberOfComplaints > count)
            {
                for (int i = count; i < this.Model.CcsDetail.NumberOfComplaints; i++)
                {
                    this.Model.CcsDetail.PritavikFfsCcsDetailComplains.Add(new PritavikFfsCcsDetailComplain
                    {
                        ComplainNumber = (Int16)(i + 1)
                    });
                }
            }
            else if (this.Model.CcsDetail.NumberOfComplaints < count)
            {
                for (int i = count - 1; i >= this.Model.CcsDetail.NumberOfComplaints; i--)
                {
                    this.Model.CcsDetail.PritavikFfsCcsDetailComplains.RemoveAt(i);
                }
            }
        }

        private void HandleAddEditDetails(object parameter)
        {
            // The parameter must be a PritavikFfsCcsDetail, or the cast throws.
            PritavikFfsCcsDetail detailToCopy = (PritavikFfsCcsDetail)parameter;

            // CcsDetail is assigned before the text because the NumberOfComplaints setter only
            // resizes rows when a detail is loaded, and it resizes the rows of this detail.
            this.Model.CcsDetail = detailToCopy;

            // A stored 3 becomes "3", which the setter parses again to bring the rows in line. A
            // null count becomes empty text, which sets the count to null and clears the detail's
            // rows.
            this.NumberOfComplaints = (Int32?) this.Model.CcsDetail.NumberOfComplaints == null ? 
                string.Empty : this.Model.CcsDetail.NumberOfComplaints.ToString();
        }

        private void HandleSave(object parameter)
        {
            PritavikFfsCcsDetail detail = this.Model.CcsDetail;
            // Errors from an earlier save are cleared first, so the popup lists only the problems
            // from this attempt.
            this.Model.ClearErrors();

            if (detail!=null  && 
                (Int32?)detail.AlertNumber!=null
                )  // Alert원  null이 아닐때
            {
                FfsCcsDetailValidator validator = new FfsCcsDetailValidator();
                // Each failure becomes a validation ModelError keyed by property name, and all of
                // them are shown together in one popup.
                var result = validator.Validate(detail);

                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        ModelError modelError = new ModelError(error.PropertyName, error.ErrorMessage, ModelErrorType.Validation);

                        this.Model.Errors.Add(modelError);
                    }

                    ValidationErrors popup = new ValidationErrors(this.Model);
                    popup.DisplayPopup();
                }
                else
                {   // 下記でClearしているから、SAVEにはできない。
                    // On success the form is reset in two steps. A new empty detail is created
                    // first, then the count text is set to empty, and that setter sets the new
                    // detail's count to null and clears its rows.
                    this.Model.CcsDetail = new PritavikFfsCcsDetail();
                    this.NumberOfComplaints = string.Empty;
                }
            }
            else
            {
                // Reached when no detail is loaded or its AlertNumber is null. The error has an
                // empty property name, so it is not tied to one field.
                ModelError modelError = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                this.Model.Errors.Add(modelError);

                ValidationErrors popup = new ValidationErrors(this.Model);
                popup.DisplayPopup();
               
            }
        }
    }
}
