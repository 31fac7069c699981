/*
 * Validates a drill detail record with FluentValidation. An introduction method and a termination
 * point must each be chosen, and each has a free-text field capped at 100 characters that becomes
 * required for one specific id.
 */
namespace FenteVo.Source.Validators
{
    using FenteVo.Source.Models;
    using FluentValidation;

    /// <summary>
    /// Defines the <see cref="CcsDrillDetailValidator" /> class.
    /// </summary>
    public class CcsDrillDetailValidator : AbstractValidator<PritavikCcsDrillDetail>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CcsDrillDetailValidator"/> class.
        /// </summary>
        public CcsDrillDetailValidator()
        {
            this.RuleFor(x => x.IntroductionMethodId).NotNull().WithMessage("Please choose an introduction method");
            this.RuleFor(x => x.IntroductionMethodOther).Length(0, 100);

            // With IntroductionMethodId 9 the text must be non-empty; with any other id the text
            // is still accepted, limited only by the length rule.
            this.RuleFor(x => x.IntroductionMethodOther)
                .NotEmpty()
                .When(x => x.IntroductionMethodId == 9)
                .WithName("Other Introduction Method");

            this.RuleFor(x => x.TerminationPointId).NotNull().WithMessage("Please choose a termination point");
            this.RuleFor(x => x.TerminationPointOther).Length(0, 100);

            // Same pairing keyed on TerminationPointId 16; WithName replaces the property name in
            // the default error text.
            this.RuleFor(x => x.TerminationPointOther)
                .NotEmpty()
                .When(x => x.TerminationPointId == 16)
                .WithName("Other Termination Point");
        }
        #endregion
    }
}
