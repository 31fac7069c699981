/*
 * Declares FluentValidation rules for a detail record. The constructor registers every rule, and
 * each rule runs independently, so one property can report several errors at once.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    class FfsCcsDetailValidator : AbstractValidator<PritavikFfsCcsDetail>
    {
        public FfsCcsDetailValidator()
        {
            RuleFor(x => x.AlertNumber).NotNull();
            RuleFor(x => x.AlarmTypeId).NotNull().WithMessage("Please select a data stream type.");
            RuleFor(x => x.AlarmTypeOther).Length(0, 100).WithName("Other Data Stream Type");
            // AlarmTypeOther is required only when AlarmTypeId is 49 or 57, and the next rule
            // forbids it for any other chosen id. If no id is chosen, neither rule applies.
            RuleFor(x => x.AlarmTypeOther).NotEmpty().When(x => x.AlarmTypeId == 49 || x.AlarmTypeId == 57).WithName("Other Data Stream Type");
            RuleFor(x => x.AlarmTypeOther).Must(m => string.IsNullOrEmpty(m)).When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId != 49 && x.AlarmTypeId != 57).WithMessage("'Other Data Stream Type' should be empty.");
            RuleFor(x => x.AlertLocation).NotEmpty();
            RuleFor(x => x.AlertLocation).Length(0, 100);
            RuleFor(x => x.AlertRecipient).NotEmpty();
            RuleFor(x => x.AlertRecipient).Length(0, 100);
            RuleFor(x => x.AlertTime).NotNull();
            // A null value passes, and only a present negative value fails: for example, -1 fails
            // and 0 passes.
            RuleFor(x => x.NumberOfComplaints).Must((x, y) => !x.NumberOfComplaints.HasValue || x.NumberOfComplaints.Value >= 0)
                .WithMessage("Number of complains should be zero or a positive number.");
            RuleFor(x => x.ComplaintDetail).Length(0, 1000);
            RuleFor(x => x.Other).Length(0, 100);
        }
    }
}
