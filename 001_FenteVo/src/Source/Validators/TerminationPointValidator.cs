/*
 * Checks a termination point: an exercise type id must be present, and a name, when given, must be
 * 1 to 250 characters.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class TerminationPointValidator : AbstractValidator<PritavikTerminationPoint>
    {
        public TerminationPointValidator()
        {
            RuleFor(x => x.ExerciseTypeId).NotNull().WithMessage("Exercise Type must be selected.");
            RuleFor(x => x.Name).Length(1, 250);
        }
    }
}
