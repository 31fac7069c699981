/*
 * Checks a detail record and gives each required field its own message. Required fields are data
 * stream type, alert number, alert time, location and recipient. The other-type text is tied to
 * the selected type id.
 */
using System;
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class FfsPhsDetailValidator : AbstractValidator<PritavikFfsPhsDetail>
    {
        public FfsPhsDetailValidator()
        {
            RuleFor(x => x.AlarmTypeId).NotNull().WithMessage("Data Stream type must be selected.");
            RuleFor(x => x.AlertNumber).NotNull().WithMessage("Alert number must be selected.");
            RuleFor(x => x.AlertTime).NotNull().WithMessage("Alert time is required.");
            RuleFor(x => x.AlertLocation).NotEmpty().WithMessage("Alert location is required.");
            RuleFor(x => x.AlertLocation).Length(0, 100);
            RuleFor(x => x.AlertRecipient).NotEmpty().WithMessage("Alert recipient is required.");
            RuleFor(x => x.AlertRecipient).Length(0, 100);
            // A nullable comparison with null is false, so the explicit null check keeps a missing
            // count valid while still rejecting negatives such as -1.
            RuleFor(x => x.NumberOfCases).Must((x, y) => x.NumberOfCases >= 0 || x.NumberOfCases == null).WithMessage("Number of cases should be zero or a positive number.");
            RuleFor(x => x.AlarmTypeOther).Length(0, 100).WithName("Other Data Stream Type");
            RuleFor(x => x.AlarmTypeOther).NotEmpty().When(x => (x.AlarmTypeId == 90 || x.AlarmTypeId == 97)).WithName("Other Data Stream Type");
            // The HasValue guard skips this rule for a null type id, which the NotNull rule above
            // already reports.
            RuleFor(x => x.AlarmTypeOther).Must(m => string.IsNullOrEmpty(m)).When(x => (x.AlarmTypeId.HasValue && x.AlarmTypeId != 90 && x.AlarmTypeId != 97)).WithMessage("'Other Data Stream Type' should be empty.");
        }
    }
}
