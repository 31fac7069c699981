namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    using System.Windows;

    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Modules.FunctionalFullScale.Views;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;
    using FenteVo.Source.Utilities;
    using FenteVo.Source.Validators;

    /// <summary>
    /// PhaAlertInformationHelper Class
    /// </summary>
    public class PhsAlertInformationHelper : BaseViewHelper<IPhsAlertInformation, FfsModel>
    {
        /// <summary>
        /// The service.
        /// </summary>
        private IFfsService service;

        /// <summary>
        /// The number of cases.
        /// </summary>
        private string numberOfCases;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhsAlertInformationHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="model">The model.</param>
        /// <param name="service">The service.</param>
        public PhsAlertInformationHelper(IPhsAlertInformation view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;
            this.Step3aAddInfoClicked = new BusyActionCommand(this.HandleStep3aAddInfoClicked);
            this.AddEditDetailsClicked = new ActionCommand(this.HandleAddEditDetailsClicked);
            this.SaveClicked = new ActionCommand(this.HandleSaveClicked);
            this.AddInfoClicked = new ActionCommand(this.HandleAddInfoClicked);
            this.CaseDetailsClicked = new ActionCommand(this.HandleCaseDetailsClicked);
            this.DataStreamSelectionChanged = new ActionCommand(this.HandleDataStreamSelectionChanged);
        }

        /// <summary>
        /// Gets or sets the add info clicked.
        /// </summary>
        /// <value>
        /// The add info clicked.
        /// </value>
        public System.Windows.Input.ICommand AddInfoClicked { get; set; }

        /// <summary>
        /// Gets or sets the case details clicked.
        /// </summary>
        /// <value>
        /// The case details clicked.
        /// </value>
        public System.Windows.Input.ICommand CaseDetailsClicked { get; set; }

        /// <summary>
        /// Gets or sets the step save clicked.
        /// </summary>
        /// <value>
        /// The step save clicked.
        /// </value>
        public System.Windows.Input.ICommand Step3aAddInfoClicked { get; set; }

        /// <summary>
        /// Gets or sets the contaminant table clicked.
        /// </summary>
        /// <value>
        /// The contaminant table clicked.
        /// </value>
        public System.Windows.Input.ICommand ContaminantTableClicked { get; set; }

        /// <summary>
        /// Gets or sets the save clicked.
        /// </summary>
        /// <value>
        /// The save clicked.
        /// </value>
        public System.Windows.Input.ICommand SaveClicked { get; set; }

        /// <summary>
        /// Gets or sets the ADD edit details clicked.
        /// </summary>
        /// <value>
        /// The ADD edit details clicked.
        /// </value>
        public System.Windows.Input.ICommand AddEditDetailsClicked { get; set; }

        /// <summary>
        /// Gets or sets the number of cases changed.
        /// </summary>
        /// <value>
        /// The number of cases changed.
        /// </value>
        public System.Windows.Input.ICommand NumberOfCasesChanged { get; set; }

        /// <summary>
        /// Gets the number of cases.
        /// </summary>
        /// <value>
        /// The number of cases.
        /// </value>
        public string NumberOfCases
        {
            get
            {
                return this.numberOfCases;
            }

            // The text is stored and announced before syncing. It is copied into the detail only
            // while a detail is selected, so typing before choosing an alert keeps just the text.
            set
            {
                this.numberOfCases = value;
                this.NotifyPropertyChanged("NumberOfCases");
                if (this.Model.PhsDetail != null)
                {
                    this.HandleNumberOfCasesChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the data stream selection changed.
        /// </summary>
        /// <value>
        /// The data stream selection changed.
        /// </value>
        public System.Windows.Input.ICommand DataStreamSelectionChanged { get; set; }

        /// <summary>
        /// Handles the add information clicked.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleAddInfoClicked(object parameter)
        {
            IPopup view = new Phs3e();
            view.DisplayPopup();
        }

        /// <summary>
        /// Handles the number of cases changed.
        /// </summary>
        private void HandleNumberOfCasesChanged()
        {
            var model = this.Model.PhsDetail;
            // Blank text clears the detail's count and empties its case list.
            if (!string.IsNullOrEmpty(this.NumberOfCases))
            {
                int number;
                // Text that is not an int, or is out of int range, shows a message and leaves the
                // detail's count and cases unchanged.
                bool parsed = int.TryParse(this.NumberOfCases, out number);
                if (parsed)
                {
                    // The cast to short keeps only the low 16 bits in the default unchecked
                    // context, so 40000 is stored as -25536.
                    model.NumberOfCases = (short?)number;
                    if (this.Model.PhsDetail.NumberOfCases.HasValue)
                    {
                        if (this.Model.PhsDetail.NumberOfCases.Value >= 0 &&
                            (this.Model.PhsDetail.PritavikFfsPhsDetailComplains != null &&
                             this.Model.PhsDetail.PritavikFfsPhsDetailComplains.Count != model.NumberOfCases))
                        {
                            // Resizing keeps one case entry per counted case.
                            this.ResetCaseDetails();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Cases!");
                }
            }
            else
            {
                model.NumberOfCases = null;
                model.PritavikFfsPhsDetailComplains.Clear();
            }
        }

        /// <summary>
        /// Handles the data stream selection changed.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleDataStreamSelectionChanged(object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be a PritavikAlarmType. A null selection changes nothing.
                var model = (PritavikAlarmType)parameter;
                if (model.Id == (int)Source.Constants.AlarmType.FullScalePhsOther ||
                    model.Id == (int)Source.Constants.AlarmType.FunctionalPhsOther)
                {
                    // Only these two data-stream types show the Other field.
                    this.View.ShowHideOtherField(Visibility.Visible);
                }
                else
                {
                    this.View.ShowHideOtherField(Visibility.Collapsed);
                    if (this.Model.PhsDetail != null)
                    {
                        // Hiding the field also empties AlarmTypeOther, so a value typed earlier
                        // does not stay on the detail once the field is hidden.
                        this.Model.PhsDetail.AlarmTypeOther = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the case details clicked.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleCaseDetailsClicked(object parameter)
        {
            if (this.Model.PhsDetail != null)
            {
                // The case popup opens only for a count above zero. The list is resized first so
                // the popup shows one row per case.
                if (this.Model.PhsDetail.NumberOfCases.HasValue &&
                    this.Model.PhsDetail.NumberOfCases > 0)
                {
                    if (this.Model.PhsDetail.PritavikFfsPhsDetailComplains == null ||
                        this.Model.PhsDetail.PritavikFfsPhsDetailComplains.Count != this.Model.PhsDetail.NumberOfCases)
                    {
                        this.ResetCaseDetails();
                    }

                    IPopup view = new PhsDetailComplain(this.Model.PhsDetail);
                    view.DisplayPopup();
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Cases");
                }
            }
        }

        /// <summary>
        /// Resets the case details.
        /// </summary>
        private void ResetCaseDetails()
        {
            // Growing appends new cases and shrinking removes from the end, so cases at the front
            // keep their entered data. Example: with 2 cases and a count of 5, cases 3, 4 and 5
            // are added; with a count of 1, only index 1 is removed.
            int complainCount = this.Model.PhsDetail.PritavikFfsPhsDetailComplains.Count;
            // A null count makes both comparisons false, so the list is left as it is.
            if (this.Model.PhsDetail.NumberOfCases > complainCount)
            {
                for (int i = complainCount; i < this.Model.PhsDetail.NumberOfCases; i++)
                {
                    this.Model.PhsDetail.PritavikFfsPhsDetailComplains.Add(
                        new PritavikFfsPhsDetailComplain { CaseNumber = (short)(i + 1) });
                }
            }
            else if (this.Model.PhsDetail.NumberOfCases < complainCount)
            {
                // Removing from the back keeps the remaining indexes valid while RemoveAt shifts
                // the list.
                for (int i = complainCount - 1; i >= 0 && i >= this.Model.PhsDetail.NumberOfCases; i--)
                {
                    this.Model.PhsDetail.PritavikFfsPhsDetailComplains.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Handles the step3a add information clicked.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleStep3aAddInfoClicked(object parameter)
        {
            // Opens the shared contaminant table document, located by folder names and file name.
            var documentHelper = new DocumentHelper();
            var contamTableDocumentPath = documentHelper.GetDocumentPath(
                "Shared", "Phs", "PHS_AddInfo_ContaminantTable.docx");
            documentHelper.OpenDocument(contamTableDocumentPath);
        }

        /// <summary>
        /// Handles the add edit details clicked.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleAddEditDetailsClicked(object parameter)
        {
            var phsDetail = (PritavikFfsPhsDetail)parameter;
            // The detail must be set before NumberOfCases. The property setter then resizes the
            // new detail's case list to its own stored count.
            this.Model.PhsDetail = phsDetail;
            // A detail with no count shows a blank box. Through the setter, that also empties the
            // detail's case list.
            this.NumberOfCases = phsDetail.NumberOfCases.HasValue ? phsDetail.NumberOfCases.ToString() : string.Empty;
        }

        /// <summary>
        /// Handles the save clicked.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleSaveClicked(object parameter)
        {
            var phsDetail = this.Model.PhsDetail;
            // Errors are cleared first so the popup lists only this attempt's problems.
            this.Model.ClearErrors();
            // Saving needs a detail picked through Details that has an alert number. Otherwise a
            // single error is shown and nothing is validated.
            if (phsDetail != null && phsDetail.AlertNumber.HasValue)
            {
                var validator = new FfsPhsDetailValidator();
                var result = validator.Validate(phsDetail);

                if (!result.IsValid)
                {
                    foreach (var failure in result.Errors)
                    {
                        var error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                        this.Model.Errors.Add(error);
                    }

                    var popup = new ValidationErrors(this.Model);
                    popup.DisplayPopup();
                }
                else
                {
                    // The new detail replaces the saved one before the count is blanked. The
                    // setter's clearing therefore acts on the new detail, not on the cases just
                    // saved.
                    this.Model.PhsDetail = new PritavikFfsPhsDetail();
                    this.NumberOfCases = string.Empty;
                    // The Other field is hidden again because the new detail has no data stream
                    // chosen.
                    this.View.ShowHideOtherField(Visibility.Collapsed);
                }
            }
            else
            {
                var error = new ModelError(
                    string.Empty,
                    "Please select the Alert for which you want to enter information by clicking the 'Details' button.",
                    ModelErrorType.Validation);
                this.Model.Errors.Add(error);

                var popup = new ValidationErrors(this.Model);
                popup.DisplayPopup();
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
