/*
 * Validates a scenario record with FluentValidation: the scenario number, the Real/Simulated and
 * Valid/Invalid choices and an alert cause are all required.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    class TtxCcsValidator : AbstractValidator<PritavikTtxCcs>
    {
        public TtxCcsValidator()
        {
            RuleFor(x => x.ScenarioNumber).NotNull();
            RuleFor(x => x.RealSimulated).NotEmpty().WithMessage("Please select either Real or Simulated");
            RuleFor(x => x.ValidInvalid).NotEmpty().WithMessage("Please select either Valid or Invalid");
            RuleFor(x => x.AlertCauseId).NotNull().WithMessage("Please select an alert cause.");
            RuleFor(x => x.AlertCauseOther).Length(0, 100).WithName("Other Cause");
            // Other Cause must be filled when cause id 6 is selected and must be empty for any
            // other selected cause. When no cause is selected, only the length limit applies.
            RuleFor(x => x.AlertCauseOther).NotEmpty().When(x => x.AlertCauseId == 6).WithName("Other Cause");
            RuleFor(x => x.AlertCauseOther).Must(m => string.IsNullOrEmpty(m)).When(x => x.AlertCauseId.HasValue && x.AlertCauseId != 6).WithMessage("'Other Cause' should be empty.");
            
            // select cause "other", you need to fill in aditional spaces

        }
        
    }
}
