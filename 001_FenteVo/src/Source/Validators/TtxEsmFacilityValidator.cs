/*
 * Checks the scenario and facility fields of a PritavikTtxEsm record: scenario number, alert time
 * and facility type must be present, and the alert location must be non-blank and at most 100
 * characters.
 */
using Loya.Dameer;
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class TtxEsmFacilityValidator : AbstractValidator<PritavikTtxEsm>
    {
        public TtxEsmFacilityValidator()
        {
            RuleFor(x => x.ScenarioNumber).NotNull();
            RuleFor(x => x.AlertLocation).NotEmpty();
            RuleFor(x => x.AlertLocation).Length(0, 100);
            RuleFor(x => x.FacilityTypeId).NotNull().WithMessage("Please select a facility type.");
            // Other text is demanded only when the facility type id is 7.
            RuleFor(x => x.FacilityTypeOther).NotEmpty().WithName("Other Facility Type").When(x => x.FacilityTypeId.HasValue && x.FacilityTypeId == 7);
            RuleFor(x => x.AlertTime).NotNull();
        }
    }
}
