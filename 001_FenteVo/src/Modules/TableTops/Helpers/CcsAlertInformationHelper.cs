/*
 * Drives the alert-information form behind ICcsAlertInformation for a tabletop scenario's Ccs
 * detail. It keeps the number-of-complaints text in step with the detail's complaint list, shows
 * or hides the Other fields for alarm type and aesthetic qualities, and saves through validation.
 * A scenario chosen for editing is loaded into Model.CcsTtxDetail, and its stored aesthetic
 * qualities are mirrored onto the checkboxes in Model.AestheticQualities. On save that mapping
 * runs the other way: the detail's quality rows and summary text are rebuilt before validating.
 * Writing NumberOfComplaints re-enters the count logic whenever a detail is present, so the detail
 * must be assigned before that property is written.
 */
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FluentValidation.Results;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CcsAlertInformationHelper : BaseViewHelper<ICcsAlertInformation, CcsTtxModel>
    {
        private ICcsTtxService service;

		#region Properties

		/// <summary>
		/// Tracks whether the aesthetic quality with Id 4 is selected; the load, selection and save
		/// handlers set it.
		/// </summary>
		private bool showAestheticQOther;
        /// <summary>
        /// Raw text from the form, kept apart from the detail's numeric NumberOfComplaints so that
        /// invalid input can be rejected without changing the stored count.
        /// </summary>
        private string numberOfComplaints;
        public string NumberOfComplaints
        {
            get
            {
                return numberOfComplaints;
            }
            set
            {
                numberOfComplaints = value;
                NotifyPropertyChanged("NumberOfComplaints");

                // Count handling is skipped while no detail exists, because the handler reads and
                // writes Model.CcsTtxDetail directly.
                if (Model.CcsTtxDetail != null)
                {
                    HandleNumberOfComplaintsChanged();
                }

            }
        }
        
        public bool ShowAestheticQOther
        {
            get
            {
                return showAestheticQOther;
            }
            set
            {
                showAestheticQOther = value;
                NotifyPropertyChanged("ShowAestheticQOther");
            }
        }

		#endregion

		public CcsAlertInformationHelper(ICcsAlertInformation view, CcsTtxModel model, ICcsTtxService service)
			: base(view, model)
		{
            this.service = service;

            // Starts with an empty detail so that the count setter and the save handler have a
            // detail to work on from the start.
            Model.CcsTtxDetail = new PritavikTtxCcs();
            // The alert time starts at the current time of day on the fixed date.
            Model.CcsTtxDetail.AlertTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
			AddInfoClicked = new ActionCommand(HandleAddInfoClicked);
			ComplaintDetailsClicked = new ActionCommand(HandleComplaintDetails);
			AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
            SaveClicked = new ActionCommand(HandleSave);
            DataStreamSelectionChanged = new ActionCommand(HandleDataStreamSelectionChanged);
            SelectAestheticQualities = new ActionCommand(HandleSelectAestheticQualities);
		}

		/// <summary>
		/// Opens the Ccs3d popup; the parameter is ignored.
		/// </summary>
		private void HandleAddInfoClicked(object parameter)
		{
            IPopup popup = new Ccs3d();
			popup.DisplayPopup();
		}

        private void HandleDataStreamSelectionChanged(object parameter)
        {
            if (parameter != null)
            {
                // The parameter is expected to be the selected PritavikAlarmType; any other
                // non-null type throws InvalidCastException.
                PritavikAlarmType alarmType = (PritavikAlarmType)parameter;

                // Only the alarm type with Id 119 shows the Other text field. Any other type hides
                // it and blanks AlarmTypeOther, so stale text is not kept with the new type.
                if (alarmType.Id == 119)
                {
                    View.ShowHideOtherField(Visibility.Visible);
                }
                else
                {
                    View.ShowHideOtherField(Visibility.Collapsed);

                    if (Model.CcsTtxDetail != null)
                    {
                        Model.CcsTtxDetail.AlarmTypeOther = "";
                    }
                }
            }
        }

        /// <summary>
        /// Empty text clears both the count and the list. Negative, too large or non-numeric text
        /// only shows a message and leaves the stored count unchanged.
        /// </summary>
        private void HandleNumberOfComplaintsChanged()
        {
            if (!string.IsNullOrEmpty(NumberOfComplaints))
            {
                int value;
                // Accepts 0 through short.MaxValue (32767) so the later cast to short cannot
                // overflow. For example "40000" parses as an int but fails the range check, as do
                // "-1" and "abc".
                bool parsed = Int32.TryParse(NumberOfComplaints, out value) && value >= 0 && value <= short.MaxValue;
                if (parsed)
                {
                    // A stored count that is not null passes the first test, and the list is
                    // resized; for example, stored 3 and new text "5" grows the list to five. With
                    // a null stored count the lifted comparison is false, so the else branch only
                    // records the count and leaves the list as it is.
                    if (Model.CcsTtxDetail.NumberOfComplaints >= 0 || (Model.CcsTtxDetail.NumberOfComplaints != null && Model.CcsTtxDetail.PritavikTtxCcsComplaints != null && Model.CcsTtxDetail.PritavikTtxCcsComplaints.Count != value))
                    {
                        ResetComplaintDetails((short)value);
                    }
                    else if(Model.CcsTtxDetail.NumberOfComplaints == null)
                    {
                        Model.CcsTtxDetail.NumberOfComplaints = (short)value;
                    }
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Complaints");
                }
            }
            else
            {
                Model.CcsTtxDetail.NumberOfComplaints = null;
                Model.CcsTtxDetail.PritavikTtxCcsComplaints.Clear();
            }
        }

        /// <summary>
        /// Brings the complaint list in line with the stored count, then opens the complaint-detail
        /// popup for the current detail. Nothing happens while the count text is empty.
        /// </summary>
        private void HandleComplaintDetails(object parameter)
        {
            if (Model.CcsTtxDetail != null && !string.IsNullOrEmpty(NumberOfComplaints))
            {
                if (Model.CcsTtxDetail.NumberOfComplaints != null && Model.CcsTtxDetail.NumberOfComplaints > 0)
                {
                    // The list is resized when its size differs from the stored count, so the
                    // popup shows one row per complaint.
                    if (Model.CcsTtxDetail.PritavikTtxCcsComplaints == null || (Model.CcsTtxDetail.PritavikTtxCcsComplaints != null && Model.CcsTtxDetail.PritavikTtxCcsComplaints.Count != Model.CcsTtxDetail.NumberOfComplaints))
                    {
                        ResetComplaintDetails((short)Model.CcsTtxDetail.NumberOfComplaints);
                    }

                    IPopup popup = new CcsDetailComplain(Model.CcsTtxDetail);
                    popup.DisplayPopup();
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Complaints");
                }
            }
        }

        /// <summary>
        /// Stores the new count, then grows or shrinks PritavikTtxCcsComplaints to match while
        /// keeping existing entries. With two entries and number 4, entries numbered 3 and 4 are
        /// appended with Time set to today at midnight. With number 1, only the entry at index 1 is
        /// removed.
        /// </summary>
        private void ResetComplaintDetails(short number)
        {
            Model.CcsTtxDetail.NumberOfComplaints = number;

            int complaintCount = Model.CcsTtxDetail.PritavikTtxCcsComplaints.Count;
            if (Model.CcsTtxDetail.NumberOfComplaints > complaintCount)
            {
                for (int i = complaintCount; i < Model.CcsTtxDetail.NumberOfComplaints; i++)
                {
                    Model.CcsTtxDetail.PritavikTtxCcsComplaints.Add(new PritavikTtxCcsComplaint
                    {
                        Number = (short)(i + 1),
                        Time = DateTime.Today
                    });
                }
            }
            else if (Model.CcsTtxDetail.NumberOfComplaints < complaintCount)
            {
                // Removes entries backwards from the end, so the indices still to be visited stay
                // valid.
                for (int i = complaintCount - 1; i >= Model.CcsTtxDetail.NumberOfComplaints; i--)
                {
                    Model.CcsTtxDetail.PritavikTtxCcsComplaints.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Loads the scenario chosen for editing into the form. It becomes the current detail, the
        /// count text is refreshed, and the aesthetic-quality checkboxes are set from its stored
        /// qualities.
        /// </summary>
        private void HandleAddEditDetails(object parameter)
        {
            // Throws InvalidCastException if the parameter is not a PritavikTtxCcs.
            PritavikTtxCcs tmpScenario = (PritavikTtxCcs)parameter;
            // A scenario with no alert time gets the current time of day on the same fixed date
            // the constructor uses.
            if(tmpScenario.AlertTime == null)
            {
                tmpScenario.AlertTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }

            Model.CcsTtxDetail = tmpScenario;
            
            // Assigned after the detail, so the setter's count handling acts on the new detail's
            // list rather than the old one. A null count becomes empty text, which clears that
            // list.
            NumberOfComplaints = tmpScenario.NumberOfComplaints != null ? tmpScenario.NumberOfComplaints.ToString() : string.Empty;

            // Every checkbox and the Other text are reset first, so qualities from a previously
            // loaded scenario do not carry over.
            Model.OtherAestheticQuality = "";
            ShowAestheticQOther = false;
            foreach (PritavikAestheticQuality aestheticQ in Model.AestheticQualities)
            {
                aestheticQ.IsChecked = false;
            }

            if (Model.CcsTtxDetail.PritavikTtxCcsAestheticQualities != null && Model.CcsTtxDetail.PritavikTtxCcsAestheticQualities.Count > 0)
            {
                foreach (var item in Model.CcsTtxDetail.PritavikTtxCcsAestheticQualities)
                {
                    // First throws InvalidOperationException if a stored quality Id is not present
                    // in Model.AestheticQualities.
                    Model.AestheticQualities.First(x => x.Id == item.AestheticQualityId).IsChecked = true;

                    // Id 4 is the quality whose Other text is kept; loading it restores that text
                    // and shows its field.
                    if (item.AestheticQualityId == 4)
                    {
                        Model.OtherAestheticQuality = item.Other;
                        ShowAestheticQOther = true;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the detail's aesthetic-quality rows from the checkboxes, then validates. A
        /// valid save resets the form for the next entry; validation failures or a missing scenario
        /// show an error popup.
        /// </summary>
        private void HandleSave(object parameter)
        {
            PritavikTtxCcs tempModel = Model.CcsTtxDetail;

            // Existing rows and the summary are discarded, so only the currently checked qualities
            // remain after the loop.
            Model.CcsTtxDetail.PritavikTtxCcsAestheticQualities.Clear();
            Model.CcsTtxDetail.AestheticQualitys = null;

            StringBuilder aestheticQualitiesBuilder = new StringBuilder();
            foreach (PritavikAestheticQuality aestheticQ in Model.AestheticQualities)
            {
                if (aestheticQ.IsChecked)
                {
                    // Qualities other than Id 4 store an empty Other; Id 4 stores the text held in
                    // Model.OtherAestheticQuality.
                    if (aestheticQ.Id != 4)
                    {
                        Model.CcsTtxDetail.PritavikTtxCcsAestheticQualities.Add(new PritavikTtxCcsAestheticQuality { AestheticQualityId = aestheticQ.Id, Other = "" });
                        aestheticQualitiesBuilder.Append(", " + aestheticQ.Name);
                        
                    }
                    else
                    {
                        Model.CcsTtxDetail.PritavikTtxCcsAestheticQualities.Add(new PritavikTtxCcsAestheticQuality { AestheticQualityId = aestheticQ.Id, Other = Model.OtherAestheticQuality });
                        aestheticQualitiesBuilder.Append(", " + aestheticQ.Name);
                        
                    }
                    // The summary is recomputed after each checked item, so the last write covers
                    // all of them. Substring(1) drops the first character, the comma before the
                    // first name. The summary stays null when nothing is checked.
                    Model.CcsTtxDetail.AestheticQualitys = aestheticQualitiesBuilder.ToString().Substring(1);
                }
                
            }
            

            // Errors from an earlier save are cleared before either branch adds new ones.
            Model.ClearErrors();
            // Validation runs only for a detail tied to a scenario, that is with ScenarioNumber
            // above zero. Otherwise the user is asked to pick one with Edit.
            if (tempModel != null && tempModel.ScenarioNumber > 0)
            {
                TtxCcsDetailValidator validator = new TtxCcsDetailValidator();
                ValidationResult results = validator.Validate(tempModel);

                if (!results.IsValid)
                {
                    foreach (ValidationFailure failure in results.Errors)
                    {
                        // Each failure becomes a validation ModelError carrying the failing
                        // property name, and the ValidationErrors popup then lists them.
                        ModelError error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(error);
                    }

                    IPopup popup = new ValidationErrors(Model);
                    popup.DisplayPopup();
                }
                else
                {
                    //if saved, clear it
                    Model.CcsTtxDetail = new PritavikTtxCcs();
                    // Same alert time as in the constructor.
                    Model.CcsTtxDetail.AlertTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    // Unchecking every quality and hiding both Other fields returns the form to
                    // its starting state.
                    foreach (PritavikAestheticQuality aestheticQ in Model.AestheticQualities)
                    {
                        aestheticQ.IsChecked = false;
                    }
                    ShowAestheticQOther = false;
                    View.ShowHideOtherField(Visibility.Collapsed);
                    // Empty text runs the count handler against the new detail, which sets its
                    // count to null and clears its list.
                    NumberOfComplaints = string.Empty;
                }
            }
            else
            {
                var error = new FenteVo.Source.UI.ModelError("", "Please select the Scenario for which you want to enter information by clicking the 'Edit' button.", ModelErrorType.Validation);
                Model.Errors.Add(error);
                var popup = new FenteVo.Modules.Shared.Views.ValidationErrors(this.Model);
                popup.DisplayPopup();
            }
        }

        /// <summary>
        /// Updates ShowAestheticQOther after a quality checkbox changes. Only the quality with Id 4
        /// turns it on or off, and a null parameter hides it.
        /// </summary>
        private void HandleSelectAestheticQualities(object parameter)
        {
            if (parameter != null)
            {
                // Starts from the current state, so toggling a quality other than Other keeps the field as it is.
                bool showOtherQ = ShowAestheticQOther;
                PritavikAestheticQuality aestheticQ = (PritavikAestheticQuality)parameter;
                if (aestheticQ.IsChecked)
                {
                    //if "other", then show field
                    if (aestheticQ.Id == 4)
                    {
                        showOtherQ = true;
                    }
                }
                else
                {
                    if (aestheticQ.Id == 4)
                    {
                        showOtherQ = false;
                    }
                }

                ShowAestheticQOther = showOtherQ;
                
            }
            else
            {
                ShowAestheticQOther = false;
            }
        }

        #region Commands

        public ICommand AddInfoClicked
		{
			get; set;
		}

        public ICommand ComplaintDetailsClicked
		{
			get; set;
		}

        public ICommand AddEditDetailsClicked
		{
			get; set;
		}

        public ICommand SaveClicked
        {
            get; set;
        }

        public ICommand NumberOfComplaintsChanged
        {
            get; set;
        }

        public ICommand DataStreamSelectionChanged
        {
            get; set;
        }

        public ICommand SelectAestheticQualities
        {
            get; set;
        }
		#endregion

    }
}
