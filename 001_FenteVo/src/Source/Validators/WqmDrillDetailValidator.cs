/*
 * Declares the FluentValidation rules for a PritavikWqmDrillDetail, where the introduction method
 * and termination point are objects whose Id decides whether the matching Other text is required.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    class WqmDrillDetailValidator : AbstractValidator<PritavikWqmDrillDetail>
    {
        public WqmDrillDetailValidator()
        {
            RuleFor(x => x.IntroductionMethod).NotNull();
            RuleFor(x => x.IntroductionMethodOther).Length(0, 100);
            // The null check keeps the condition from dereferencing a missing method; the NotNull
            // rule above reports that case instead.
            RuleFor(x => x.IntroductionMethodOther).NotEmpty().When(x => x.IntroductionMethod != null && x.IntroductionMethod.Id == 13)
                .WithName("Other Introduction Method");
            RuleFor(x => x.TerminationPoint).NotNull();
            RuleFor(x => x.TerminationPointOther).Length(0, 100);
            RuleFor(x => x.TerminationPointOther).NotEmpty().When(x => x.TerminationPoint != null && x.TerminationPoint.Id == 20)
                .WithName("Other Termination Point");
        }
    }
}
