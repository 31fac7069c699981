/*
 * Validates a drill record: a data stream type and an alert time are required, several text fields
 * have length caps, and the type id and its free-text field are checked against each other in both
 * directions.
 */
namespace FenteVo.Source.Validators
{
    using FenteVo.Source.Models;
    using FluentValidation;

    /// <summary>
    /// Defines the <see cref="CcsDrillValidator" /> class.
    /// </summary>
    public class CcsDrillValidator : AbstractValidator<PritavikCcsDrill>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CcsDrillValidator"/> class.
        /// </summary>
        public CcsDrillValidator()
        {
            this.RuleFor(x => x.AlarmTypeId).NotNull().WithMessage("Please select a data stream type");
            this.RuleFor(x => x.AlarmTypeOther).Length(0, 100);
            // Text becomes required only when AlarmTypeId is 41.
            this.RuleFor(x => x.AlarmTypeOther).NotEmpty().When(x => x.AlarmTypeId == 41);

            // Reverse check: any non-empty text forces AlarmTypeId to be 41. With id 3 and text
            // "x", this rule fails even though the rule above passes.
            this.RuleFor(x => x.AlarmTypeId)
                .Equal(41)
                .When(x => !string.IsNullOrEmpty(x.AlarmTypeOther))
                .WithMessage("Please select 'Other' value for CCS Data Stream Type.");

            this.RuleFor(x => x.AlarmNotificationTime).NotNull().WithMessage("Alert Time can not be empty");
            this.RuleFor(x => x.AlarmLocation).Length(0, 100);
            // Length counts characters, so "999" passes and "1000" fails.
            this.RuleFor(x => x.NumberOfComplaints).Length(0, 3);
            this.RuleFor(x => x.OtherComment).Length(0, 4000);
        }

        #endregion
    }
}
