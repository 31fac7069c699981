/*
 * Checks a drill laboratory entry: a laboratory id above zero, a non-null location of up to 100
 * characters, and an other-laboratory text tied to the id.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class ScDrillLaboratoryValidator : AbstractValidator<PritavikScDrillLaboratory>
    {
        public ScDrillLaboratoryValidator()
        {
            RuleFor(x => x.LaboratoryId).GreaterThan(0).WithMessage("Laboratory must be selected.");
            RuleFor(x => x.Location).NotNull();
            RuleFor(x => x.Location).Length(0, 100);
            RuleFor(x => x.LaboratoryOther).Length(0, 100).WithName("Other Laboratory");
            // With id 6 the text is required, and the next rule demands null or empty for every
            // other id, so the text is set exactly when the id is 6.
            RuleFor(x => x.LaboratoryOther).NotEmpty().WithName("Other Laboratory").When(x => x.LaboratoryId == 6);
            RuleFor(x => x.LaboratoryOther).Must(m => string.IsNullOrEmpty(m)).WithName("Other Laboratory").When(x => x.LaboratoryId != 6);            
        }
    }
}
