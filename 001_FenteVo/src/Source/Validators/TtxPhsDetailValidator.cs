/*
 * Declares the FluentValidation rules for one PritavikTtxPhsDetail; each rule is checked on its
 * own, so one object can collect several messages.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class TtxPhsDetailValidator : AbstractValidator<PritavikTtxPhsDetail>
    {
        public TtxPhsDetailValidator()
        {
            // Zero or a negative id fails this rule.
            RuleFor(x => x.PhsTtxEventDetectionSystemId).GreaterThan(0).WithMessage("Event detection system must be selected.");
            RuleFor(x => x.AlertNumber).NotNull().WithMessage("Alert number must be seleceted.");
            RuleFor(x => x.AlertTime).NotNull().WithMessage("Alert time is required.");
            // An empty location fails because the minimum is 1, and a 101-character one fails too.
            RuleFor(x => x.AlertLocation).Length(1, 100);
        }
    }
}
