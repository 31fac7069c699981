/*
 * Checks a response plan: the type id must be above zero, and the title and description must be
 * neither null, empty nor whitespace only.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    class ResponsePlanValidator : AbstractValidator<PritavikResponsePlan>
    {
        public ResponsePlanValidator()
        {
            RuleFor(x => x.ResponsePlanTypeId).GreaterThan(0);
            RuleFor(x => x.PlanTitle).NotEmpty();
            RuleFor(x => x.PlanDescription).NotEmpty();
        }
     
    }
}
