/*
 * Checks the free-text "other" field of a water quality parameter against
 * WqmWaterQualityParameterId. The text is required for id 7 and must be empty for any other
 * positive id.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class FfsWaterQualityParameterValidator : AbstractValidator<PritavikFfsWaterQualityParameter>
    {
        public FfsWaterQualityParameterValidator()
        {
            RuleFor(x => x.WaterQualityParameterOther)
                .Length(0, 100)
                .WithName("Other Water Quality Parameter");

            RuleFor(x => x.WaterQualityParameterOther)
               .NotEmpty()
               .When(x => x.WqmWaterQualityParameterId == 7) //other
               .WithName("Other Water Quality Parameter");

            // An id of 0 or below matches neither this rule nor the one above, so the text is then
            // only length-checked.
            RuleFor(x => x.WaterQualityParameterOther)
                .Must(m => string.IsNullOrEmpty(m))
                .When(x => (x.WqmWaterQualityParameterId > 0 && x.WqmWaterQualityParameterId != 7))
                .WithMessage("'Other Water Quality Parameter' should be empty.");
        }
    }
}
