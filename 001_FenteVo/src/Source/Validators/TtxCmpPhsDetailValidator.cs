/*
 * Validates an alert detail record: data stream type, alert number, time, location and recipient
 * are required with custom messages, and the text fields are capped at 100 characters.
 */
using System;

using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
	public class TtxCmpPhsDetailValidator : AbstractValidator<PritavikTtxCmPhsDetail>
	{
		public TtxCmpPhsDetailValidator()
		{
			RuleFor(x => x.AlarmTypeId).NotNull().WithMessage("Data Stream type must be selected.");
			RuleFor(x => x.AlertNumber).NotNull().WithMessage("Alert number must be selected.");
			RuleFor(x => x.AlertTime).NotNull().WithMessage("Alert time is required.");
			RuleFor(x => x.AlertLocation).NotEmpty().WithMessage("Alert location is required.");
			RuleFor(x => x.AlertLocation).Length(0, 100);
			RuleFor(x => x.AlertRecipient).NotEmpty().WithMessage("Alert recipient is required.");
			RuleFor(x => x.AlertRecipient).Length(0, 100);
			// A null count passes; only a value below zero fails, so 0 is accepted.
			RuleFor(x => x.NumberOfCases).Must((x, y) => !x.NumberOfCases.HasValue || x.NumberOfCases.Value >= 0).WithMessage("Number of cases should be zero or a positive number.");
			RuleFor(x => x.AlarmTypeOther).Length(0, 100).WithName("Other Data Stream Type");
			RuleFor(x => x.AlarmTypeOther).NotEmpty().When(x => x.AlarmTypeId == 135).WithName("Other Data Stream Type");
			// The type-dependent rule is keyed on id 135: the text is required at 135 and must be
			// empty for any other selected id; with no id, only the length limit and the
			// required-type error apply.
			RuleFor(x => x.AlarmTypeOther).Must(m => string.IsNullOrEmpty(m)).When(x => x.AlarmTypeId.HasValue && x.AlarmTypeId != 135).WithMessage("'Other Data Stream Type' should be empty.");
		}
	}
}
