/*
 * Limits a hazard condition's Name to 1 to 100 characters, so an empty string fails.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class HazardConditionValidator : AbstractValidator<PritavikHazardCondition>
    {
        public HazardConditionValidator()
        {
            RuleFor(x => x.Name).Length(1, 100);
        }
    }
}
