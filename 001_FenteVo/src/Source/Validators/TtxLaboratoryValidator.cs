/*
 * Validates a laboratory entry: the laboratory id must be positive, and the Other Laboratory text
 * is required for id 6 and must be empty for any other id.
 */
using FenteVo.Source.Models;
using FluentValidation;
using System.Linq.Expressions;

namespace FenteVo.Source.Validators
{
    public class TtxLaboratoryValidator : AbstractValidator<PritavikTtxLaboratory>
    {
        public TtxLaboratoryValidator()
        {
            this.RuleFor(x => x.LaboratoryId).GreaterThan(0).WithMessage("Laboratory must be selected.");
            this.RuleFor(x => x.Location).NotNull();
            this.RuleFor(x => x.Location).Length(0, 100);
            this.RuleFor(x => x.LaboratoryOther).Length(0, 100).WithName("Other Laboratory");
            this.RuleFor(x => x.LaboratoryOther).NotEmpty().When(x => x.LaboratoryId == 6).WithName("Other Laboratory");
            // Together with the previous rule, this ties the free text strictly to id 6.
            this.RuleFor(x => x.LaboratoryOther).Must(m => string.IsNullOrEmpty(m)).When(x => x.LaboratoryId != 6).WithName("Other Laboratory");
        }


    }
}
