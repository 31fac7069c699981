/*
 * Validates a detail record. Alert number, data stream type, location, recipient and time are
 * required, and text fields are capped. The type id decides whether its free-text field must be
 * filled or left empty.
 */
namespace FenteVo.Source.Validators
{
    using FenteVo.Source.Models;
    using FluentValidation;

    /// <summary>
    /// Defines the <see cref="TtxCmpCcsDetailValidator" /> class.
    /// </summary>
    internal class TtxCmpCcsDetailValidator : AbstractValidator<PritavikTtxCmCcsDetail>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TtxCmpCcsDetailValidator"/> class.
        /// </summary>
        public TtxCmpCcsDetailValidator()
        {
            this.RuleFor(x => x.AlertNumber).NotNull();
            this.RuleFor(x => x.AlarmTypeId).NotNull().WithMessage("Please select a data stream type.");
            this.RuleFor(x => x.AlarmTypeOther).Length(0, 100).WithName("Other Data Stream Type");

            // Id 127 requires the text. With the next rule, any non-null id other than 127
            // requires it empty, while a null id triggers neither rule and leaves only the
            // required-id error.
            this.RuleFor(x => x.AlarmTypeOther)
                .NotEmpty()
                .When(x => x.AlarmTypeId == 127)
                .WithName("Other Data Stream Type");

            // Example: AlarmTypeId 5 with text "x" fails here with the custom message.
            this.RuleFor(x => x.AlarmTypeOther)
                .Must(m => string.IsNullOrEmpty(m))
                .When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId != 127)
                .WithMessage("'Other Data Stream Type' should be empty.");

            this.RuleFor(x => x.AlertLocation).NotEmpty();
            this.RuleFor(x => x.AlertLocation).Length(0, 100);
            this.RuleFor(x => x.AlertRecipient).NotEmpty();
            this.RuleFor(x => x.AlertRecipient).Length(0, 100);
            this.RuleFor(x => x.AlertTime).NotNull();

            // The predicate reads the value from the root object, not from its second argument. A
            // null value passes, 0 passes and -1 fails.
            this.RuleFor(x => x.NumberOfComplaints)
                .Must((x, y) => (x.NumberOfComplaints == null) || (x.NumberOfComplaints.Value >= 0))
                .WithMessage("Number of complains should be zero or a positive number.");

            this.RuleFor(x => x.ComplaintDetail).Length(0, 1000);
            this.RuleFor(x => x.Other).Length(0, 100);
        }

        #endregion
    }
}
