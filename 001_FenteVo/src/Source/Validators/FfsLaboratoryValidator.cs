/*
 * Checks a laboratory entry: a positive laboratory id is required, and the other-laboratory text
 * must be filled when the id is 6 and empty otherwise.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class FfsLaboratoryValidator : AbstractValidator<PritavikFfsLaboratory>
    {
        public FfsLaboratoryValidator()
        {
            RuleFor(x => x.LaboratoryId).GreaterThan(0).WithMessage("Laboratory must be selected.");
            // Null is rejected in its own rule because the length rule below lets null pass.
            RuleFor(x => x.Location).NotNull();
            RuleFor(x => x.Location).Length(0, 100);
            RuleFor(x => x.LaboratoryOther).Length(0, 100).WithName("Other Laboratory");
            RuleFor(x => x.LaboratoryOther).NotEmpty().When(x => x.LaboratoryId == 6).WithName("Other Laboratory");
            RuleFor(x => x.LaboratoryOther).Must(m => string.IsNullOrEmpty(m)).When(x => x.LaboratoryId != 6).WithName("Other Laboratory");
        }
    }
}
