/*
 * Declares the FluentValidation rules for a PritavikTtxWqm record in the same shape as
 * TtxPhsValidator, but it adds a scenario number and uses other cause ids for the conditional
 * rules.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class TtxWqmValidator : AbstractValidator<PritavikTtxWqm>
    {
        public TtxWqmValidator() 
        {
            RuleFor(x => x.ScenarioNumber).NotNull();
            RuleFor(x => x.RealSimulated).NotEmpty();
            RuleFor(x => x.ValidInvalid).NotEmpty();
            RuleFor(x => x.AlertCauseId).NotNull().WithMessage("Please select an alert cause.");
            RuleFor(x => x.AlertCauseOther).Length(0, 100).WithName("Other Cause");
            RuleFor(x => x.AlertCauseOther).NotEmpty().When(x => x.AlertCauseId == 27).WithName("Other Cause");
            // Contaminant and Concentration are required only when AlertCauseId is 19; for any
            // other cause, including null, they are not checked.
            RuleFor(x => x.Contaminant).NotEmpty().When(x => x.AlertCauseId == 19).WithName("Contaminant");
            RuleFor(x => x.Concentration).NotEmpty().When(x => x.AlertCauseId == 19).WithName("Concentration");
        }
    }
}
