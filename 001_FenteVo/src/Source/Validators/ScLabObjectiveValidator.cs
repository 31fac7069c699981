/*
 * Checks a lab objective: the title must be 1 to 100 characters and the description up to 1000,
 * and Length lets null through for both.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class ScLabObjectiveValidator : AbstractValidator<PritavikScLabObjective>
    {
        public ScLabObjectiveValidator()
        {
            RuleFor(x => x.Title).Length(1, 100);
            RuleFor(x => x.Description).Length(0, 1000);
        }
    }
}
