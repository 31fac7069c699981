/*
 * Declares the FluentValidation rules for a PritavikTtxPhs record: Other Cause is required only
 * when AlertCauseId is 6, while Contaminant and Concentration are always required.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class TtxPhsValidator : AbstractValidator<PritavikTtxPhs>
    {
        public TtxPhsValidator()
        {
            RuleFor(x => x.RealSimulated).NotEmpty();
            RuleFor(x => x.ValidInvalid).NotEmpty();
            RuleFor(x => x.AlertCauseId).NotNull().WithMessage("Please select an alert cause.");
            RuleFor(x => x.AlertCauseOther).Length(0, 100).WithName("Other Cause");
            // The Length rule above caps Other Cause at 100 characters for every cause; this rule
            // adds the requirement only for cause 6.
            RuleFor(x => x.AlertCauseOther).NotEmpty().When(x => x.AlertCauseId == 6).WithName("Other Cause");
            RuleFor(x => x.ToxidromeId).NotNull().WithMessage("Please select a Toxidrome.");
            RuleFor(x => x.Contaminant).NotEmpty().WithName("Contaminant");
            RuleFor(x => x.Concentration).NotEmpty().WithName("Concentration");
        }
    }
}
