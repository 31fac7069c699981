/*
 * Checks a detail complaint: the symptom must be at most 500 characters and the location at most
 * 100, and both may be null or empty.
 */
using FluentValidation;
using FenteVo.Source.Models;


namespace FenteVo.Source.Validators
{
    class TtxPhsDetailComplainValidator : AbstractValidator<PritavikTtxPhsDetailComplain>
    {
        public TtxPhsDetailComplainValidator()
        {
            RuleFor(x => x.Symptom).Length(0, 500);
            RuleFor(x => x.Location).Length(0, 100);
        }
     
    }
}
