/*
 * Checks a drill complaint: the symptom must be non-null and at most 500 characters, and the
 * location at most 100; an empty symptom string passes.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    class PhsDrillComplainValidator : AbstractValidator<PritavikPhsDrillComplain>
    {
        public PhsDrillComplainValidator()
        {
            RuleFor(x => x.Symptom).NotNull();
            RuleFor(x => x.Symptom).Length(0, 500);
            RuleFor(x => x.Location).Length(0, 100);
        }
    }
}
