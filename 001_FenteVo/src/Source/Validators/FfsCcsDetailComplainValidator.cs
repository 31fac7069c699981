/*
 * Checks a complaint detail with FluentValidation: Problem is required and at most 250 characters,
 * and Location is at most 100.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    class FfsCcsDetailComplainValidator : AbstractValidator<PritavikFfsCcsDetailComplain>
    {
        public FfsCcsDetailComplainValidator()
        {
            RuleFor(x => x.Problem).NotEmpty();
            RuleFor(x => x.Problem).Length(0, 250);
            RuleFor(x => x.Location).Length(0, 100);
        }
    }
}
