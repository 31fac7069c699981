/*
 * Validates one water quality parameter entry: its Other text is capped at 100 characters,
 * required when the parameter id is 7, and must be empty for any other positive id, while an id of
 * zero or below skips both checks.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
	public class TtxCmWaterQualityParameterValidator : AbstractValidator<PritavikTtxCmWqmWaterQualityParameter>
	{
		public TtxCmWaterQualityParameterValidator()
		{
			RuleFor(x => x.WaterQualityParameterOther).Length(0, 100).WithName("Other Water Quality Parameter");
			RuleFor(x => x.WaterQualityParameterOther).NotEmpty().When(x => x.WqmWaterQualityParameterId == 7).WithName("Other Water Quality Parameter");
			RuleFor(x => x.WaterQualityParameterOther).Must(m => string.IsNullOrEmpty(m)).When(x => x.WqmWaterQualityParameterId > 0 && x.WqmWaterQualityParameterId != 7).WithMessage("'Other Water Quality Parameter' should be empty.");
		}
	}
}
