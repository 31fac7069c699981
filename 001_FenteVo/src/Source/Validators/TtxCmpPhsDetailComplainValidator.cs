/*
 * Requires a symptom of at most 500 characters and caps the optional location at 100.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    class TtxCmpPhsDetailComplainValidator : AbstractValidator<PritavikTtxCmPhsDetailComplain>
    {
        public TtxCmpPhsDetailComplainValidator()
        {
            // NotNull accepts an empty string, unlike NotEmpty.
            this.RuleFor(x => x.Symptom).NotNull();
            this.RuleFor(x => x.Symptom).Length(0, 500);
            this.RuleFor(x => x.Location).Length(0, 100);
        }
    }
}
