/*
 * Checks a complaint record: the symptom is required, up to 500 characters, and the location is
 * optional, up to 100.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    class FfsPhsDetailComplainValidator : AbstractValidator<PritavikFfsPhsDetailComplain>
    {

        public FfsPhsDetailComplainValidator()
        {
            RuleFor(x => x.Symptom).NotNull();
            RuleFor(x => x.Symptom).Length(0, 500);
            RuleFor(x => x.Location).Length(0, 100);
        }
    }
}
