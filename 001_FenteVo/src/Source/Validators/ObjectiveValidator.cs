/*
 * Checks the sizes of an objective's title and description. Only when the validator is built with
 * isMain false does it also require a Parent.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class ObjectiveValidator : AbstractValidator<PritavikObjective>
    {
        public ObjectiveValidator(bool isMain)
        {
            RuleFor(x => x.Title).NotEmpty();
            RuleFor(x => x.Title).Length(0, 100);
            RuleFor(x => x.Description).Length(0, 4000);
            // The flag is read once, at construction, so one instance applies either the main or
            // the child rules, never both.
            if (!isMain)
                RuleFor(x => x.Parent).NotNull().WithName("Parent Objective");
        }
    }
}
