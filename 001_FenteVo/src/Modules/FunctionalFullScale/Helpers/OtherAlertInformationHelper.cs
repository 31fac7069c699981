namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    using System.Windows;

    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Modules.FunctionalFullScale.Views;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;
    using FenteVo.Source.Validators;

    /// <summary>
    /// OtherAlertInformationHelper Class
    /// </summary>
    public class OtherAlertInformationHelper : BaseViewHelper<IOtherAlertInformation, FfsModel>
    {
        /// <summary>
        /// The service.
        /// </summary>
        private IFfsService service;

        /// <summary>
        /// Initializes a new instance of the <see cref="OtherAlertInformationHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="model">The model.</param>
        /// <param name="service">The service.</param>
        public OtherAlertInformationHelper(IOtherAlertInformation view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;
            this.AddInfoClicked = new ActionCommand(this.HandleAddInfoClicked);
            this.AddEditDetailsClicked = new ActionCommand(this.HandleAddEditDetails);
            this.SaveClicked = new ActionCommand(this.HandleSave);
        }

        /// <summary>
        /// Gets or sets the add info clicked.
        /// </summary>
        /// <value>
        /// The add info clicked.
        /// </value>
        public System.Windows.Input.ICommand AddInfoClicked { get; set; }

        /// <summary>
        /// Gets or sets the add edit details clicked.
        /// </summary>
        /// <value>
        /// The add edit details clicked.
        /// </value>
        public System.Windows.Input.ICommand AddEditDetailsClicked { get; set; }

        /// <summary>
        /// Gets or sets the step save clicked.
        /// </summary>
        /// <value>
        /// The step save clicked.
        /// </value>
        public System.Windows.Input.ICommand SaveClicked { get; set; }

        /// <summary>
        /// Handles the add information clicked.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleAddInfoClicked(object parameter)
        {
            IPopup view = new Ccs3d();
            view.DisplayPopup();
        }

        /// <summary>
        /// Handles the add edit details.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleAddEditDetails(object parameter)
        {
            // The command parameter must be a PritavikFfsOtherDetail. Another type throws
            // InvalidCastException, and null leaves the model with no detail.
            var otherDetail = (PritavikFfsOtherDetail)parameter;
            this.Model.OtherDetail = otherDetail;
        }

        /// <summary>
        /// Handles the save.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleSave(object parameter)
        {
            // The detail checked here is the one the last Details click put on the model. When
            // none was chosen, or it has no alert number, the else branch reports one error
            // instead of validating.
            var otherDetail = this.Model.OtherDetail;
            // Errors are cleared first so the popup lists only the problems from this save
            // attempt.
            this.Model.ClearErrors();

            if (otherDetail != null && otherDetail.AlertNumber.HasValue)
            {
                var validator = new FfsOtherDetailValidator();
                var result = validator.Validate(otherDetail);

                if (!result.IsValid)
                {
                    foreach (var failure in result.Errors)
                    {
                        // Each FluentValidation failure becomes a model error keyed by its
                        // property name, so the popup can show every failure at once.
                        var error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                        this.Model.Errors.Add(error);
                    }

                    var popup = new ValidationErrors(this.Model);
                    popup.DisplayPopup();
                }
                else
                {
                    // On success the saved detail is replaced by a new empty one, so the form no
                    // longer edits the record that was just saved.
                    this.Model.OtherDetail = new PritavikFfsOtherDetail();
                }
            }
            else
            {
                // An empty property name means the message belongs to no single field.
                var error = new ModelError(
                    string.Empty,
                    "Please select the Alert for which you want to enter information by clicking the 'Details' button.",
                    ModelErrorType.Validation);
                this.Model.Errors.Add(error);

                var popup = new ValidationErrors(this.Model);
                popup.DisplayPopup();
            }
        }
    }
}
