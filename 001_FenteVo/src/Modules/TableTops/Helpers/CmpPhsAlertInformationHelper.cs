/*
 * Drives the alert-information screen on the shared CmpTtxModel. The user picks a detail with the
 * Details command, edits its case count as text, opens popups for case rows and reference
 * documents, then saves. The NumberOfCases text property is the hub: setting it parses the text
 * into Model.PhsDetail.NumberOfCases and resizes that detail's case rows through ResetCaseDetails.
 * Every handler works on whatever Model.PhsDetail is at that moment. So the detail must be
 * assigned before the count text is set, and saving swaps in a fresh detail before it blanks the
 * text.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CmpPhsAlertInformationHelper : BaseViewHelper<ICmpPhsAlertInformation, Models.CmpTtxModel>
    {
        private readonly ICmpTtxService _service;
        public CmpPhsAlertInformationHelper(ICmpPhsAlertInformation view, Models.CmpTtxModel model, ICmpTtxService service) : base(view, model)
        {
            _service = service;

            Step3aAddInfoClicked = new BusyActionCommand(HandleStep3aAddInfoClicked);
            ContaminantTableClicked = new BusyActionCommand(HandleToxidromeTableClicked);

            AddEditDetailsClicked = new ActionCommand(HandleAddEditDetailsClicked);
            SaveClicked = new ActionCommand(HandleSaveClicked);
            AddInfoClicked = new ActionCommand(HandleAddInfoClicked);
            CaseDetailsClicked = new ActionCommand(HandleCaseDetailsClicked);
            DataStreamSelectionChanged = new ActionCommand(HandleDataStreamSelectionChanged);
        }

        private string _numberOfCases;
        /// <summary>
        /// Text form of the current detail's case count, kept as a string so bad input can be
        /// rejected with a message. With Model.PhsDetail null the text is only stored and nothing
        /// else changes.
        /// </summary>
        public string NumberOfCases
        {
            get { return _numberOfCases; }
            set
            {
                _numberOfCases = value;
                NotifyPropertyChanged("NumberOfCases");

                if (Model.PhsDetail != null)
                    HandleNumberOfCasesChanged();
            }
        }

        public ICommand AddInfoClicked { get; set; }

        public ICommand CaseDetailsClicked { get; set; }

        public ICommand Step3aAddInfoClicked { get; set; }

        public ICommand ContaminantTableClicked { get; set; }

        public ICommand SaveClicked { get; set; }

        public ICommand AddEditDetailsClicked { get; set; }

        public ICommand NumberOfCasesChanged { get; set; }

        public ICommand DataStreamSelectionChanged { get; set; }

        private void HandleAddInfoClicked(object parameter)
        {
            IPopup confirmation = new Phs3e();
            confirmation.DisplayPopup();
        }

        /// <summary>
        /// Applies the NumberOfCases text to the current detail. Accepted values run from 0 to
        /// short.MaxValue (32767) because the detail stores a short. For example "12" sets 12,
        /// while "-3", "40000" or "abc" show a message and leave the stored count unchanged. Empty
        /// text sets the count to null and empties the case rows.
        /// </summary>
        private void HandleNumberOfCasesChanged()
        {
            var phsDetail = Model.PhsDetail;
            if (!string.IsNullOrEmpty(NumberOfCases))
            {
                int number;
                var res = int.TryParse(NumberOfCases, out number);
                if (res && number >= 0 && number <= short.MaxValue)
                {
                    phsDetail.NumberOfCases = (short)number;
                    // A count just set here is always 0 or more, so the first test holds and the
                    // rows are resized to match on every accepted entry.
                    if (Model.PhsDetail.NumberOfCases.HasValue && (Model.PhsDetail.NumberOfCases.Value >= 0 || (Model.PhsDetail.PritavikTtxCmPhsDetailComplains != null && Model.PhsDetail.PritavikTtxCmPhsDetailComplains.Count != phsDetail.NumberOfCases)))
                        ResetCaseDetails();
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Cases!");
                }
            }
            else
            {
                phsDetail.NumberOfCases = null;
                phsDetail.PritavikTtxCmPhsDetailComplains.Clear();
            }
        }

        /// <summary>
        /// The parameter is the selected PritavikAlarmType, and a null selection changes nothing. Only
        /// Id 135 shows the extra field. Any other type hides it and blanks AlarmTypeOther, so no
        /// hidden text is kept.
        /// </summary>
        private void HandleDataStreamSelectionChanged(object parameter)
        {
            if (parameter != null)
            {
                var pritavikAlarmType = (PritavikAlarmType)parameter;
                if (pritavikAlarmType.Id == 135)
                {
                    View.ShowHideOtherField(Visibility.Visible);
                }
                else
                {
                    View.ShowHideOtherField(Visibility.Collapsed);
                    if (Model.PhsDetail != null)
                    {
                        Model.PhsDetail.AlarmTypeOther = "";
                    }
                }
            }
        }

        /// <summary>
        /// Opens the case-row popup for the current detail, but only when the count is above zero;
        /// a null count or 0 gets a message instead. Rows are resized first when their count
        /// differs, so the popup opens with exactly NumberOfCases rows.
        /// </summary>
        private void HandleCaseDetailsClicked(object parameter)
        {
            if (Model.PhsDetail != null)
            {
                IPopup confirmation;
                if ((Model.PhsDetail.NumberOfCases.HasValue) && (Model.PhsDetail.NumberOfCases > 0))
                {
                    // Compare if the count of the cases table and the number of cases text are identical.
                    if (Model.PhsDetail.PritavikTtxCmPhsDetailComplains == null || Model.PhsDetail.PritavikTtxCmPhsDetailComplains.Count != Model.PhsDetail.NumberOfCases)
                        ResetCaseDetails();
                    confirmation = new CmpPhsDetailComplain(Model.PhsDetail);
                    confirmation.DisplayPopup();
                }
                else
                    MessageBox.Show("Enter a positive number for Number of Cases");
            }
        }

        /// <summary>
        /// Grows or shrinks the case rows to NumberOfCases and keeps existing rows. With 2 rows and
        /// a count of 5 it appends case numbers 3, 4 and 5 dated today. With 5 rows and a count of
        /// 2 it removes indices 4, 3 and 2 from the end, so the first two survive. Equal counts, or
        /// a null count, leave the list untouched because lifted comparisons with null are false.
        /// </summary>
        private void ResetCaseDetails()
        {
            var numberOfClosers = Model.PhsDetail.PritavikTtxCmPhsDetailComplains.Count;
            if (Model.PhsDetail.NumberOfCases > numberOfClosers)
            {
                var j = numberOfClosers;
                while (j < Model.PhsDetail.NumberOfCases)
                {
                    Model.PhsDetail.PritavikTtxCmPhsDetailComplains.Add(new PritavikTtxCmPhsDetailComplain()
                    {
                        CaseNumber = (short)(j + 1),
                        Time = DateTime.Today,
                    });
                    j++;
                }
            }
            else
            {
                if (Model.PhsDetail.NumberOfCases < numberOfClosers)
                {
                    var i = numberOfClosers - 1;
                    // This loop is reached only when the comparison above succeeded, so
                    // NumberOfCases has a value here.
                    while (i >= Model.PhsDetail.NumberOfCases.Value)
                    {
                        Model.PhsDetail.PritavikTtxCmPhsDetailComplains.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a fixed reference document that DocumentHelper locates from the "Shared" and "Phs"
        /// parts; the model is not touched.
        /// </summary>
        private void HandleStep3aAddInfoClicked(object parameter)
        {
            var docHelper = new DocumentHelper();
            var file = docHelper.GetDocumentPath("Shared", "Phs", "PHS_EventDetectionAddtionalInformation.docx");
            docHelper.OpenDocument(file);
        }

        /// <summary>
        /// Same pattern as the step 3a handler, for the toxidrome reference document.
        /// </summary>
        private void HandleToxidromeTableClicked(object parameter)
        {
            var docHelper = new DocumentHelper();
            var file = docHelper.GetDocumentPath("Shared", "Phs", "PHS_ToxidromeTable.docx");
            docHelper.OpenDocument(file);
        }

        /// <summary>
        /// The parameter is the clicked PritavikTtxCmPhsDetail. The detail must be assigned before
        /// NumberOfCases. The setter resizes the case rows of whatever detail is current, so the
        /// reverse order would apply this count to the previous detail.
        /// </summary>
        private void HandleAddEditDetailsClicked(object parameter)
        {
            var phsDetail = (PritavikTtxCmPhsDetail)parameter;
            Model.PhsDetail = phsDetail;
            NumberOfCases = (phsDetail.NumberOfCases == null) ? String.Empty : phsDetail.NumberOfCases.ToString();
        }

        /// <summary>
        /// Validates the current detail and, on success, starts a new empty one. A missing detail
        /// or a null AlertNumber falls through to the prompt at the end, which asks the user to
        /// pick an alert first.
        /// </summary>
        private void HandleSaveClicked(object parameter)
        {
            var phsDetail = Model.PhsDetail;

            // Errors are cleared first so the popup lists only the failures from this attempt.
            Model.ClearErrors();
            if (phsDetail != null)
            {
                if ((phsDetail.AlertNumber) != null)
                {
                    var phsDetailValidator = new TtxCmpPhsDetailValidator();
                    var results = phsDetailValidator.Validate(phsDetail);
                    if (!results.IsValid)
                    {
                        // Each validation failure becomes a model error keyed by its property
                        // name. The method then returns without resetting, so the user keeps the
                        // input to correct it.
                        foreach (var failure in results.Errors)
                        {
                            var modelError = new ModelError(failure.PropertyName, failure.ErrorMessage,
                                ModelErrorType.Validation);
                            Model.Errors.Add(modelError);
                        }
                        var validationErrors = new ValidationErrors(Model);
                        validationErrors.DisplayPopup();
                        return;
                    }
                    // The new detail is assigned before NumberOfCases is blanked. That way the
                    // setter's empty-text branch clears the fresh detail's count and rows, not
                    // those of the detail just validated.
                    Model.PhsDetail = new PritavikTtxCmPhsDetail();
                    View.ShowHideOtherField(Visibility.Collapsed);
                    NumberOfCases = string.Empty;
                    return;
                }
            }
            var modelError1 = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
            Model.Errors.Add(modelError1);
            var validationErrors1 = new ValidationErrors(Model);
            validationErrors1.DisplayPopup();


        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
