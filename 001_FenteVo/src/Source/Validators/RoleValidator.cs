/*
 * Checks a role: a type id above zero, a non-blank name of at most 100 characters, and at least
 * one exercise responsibility, with a null or empty collection failing under the label Role
 * Responsibility.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class RoleValidator : AbstractValidator<PritavikRole>
    {
        public RoleValidator()
        {
            RuleFor(x => x.RoleTypeId).GreaterThan(0).WithMessage("Please select a Role Type.");
            RuleFor(x => x.RoleName).NotEmpty().Length(0, 100);
            RuleFor(x => x.PritavikRoleExerciseResponsibilities).NotEmpty().WithName("Role Responsibility");
        }
    }
}
