/*
 * Validates an alert detail record: the alert number must be non-null, and location, station and
 * recipient must each be non-empty and at most 100 characters, using default messages.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
	class TtxCmpWqmDetailValidator : AbstractValidator<PritavikTtxCmWqmDetail>
	{
		public TtxCmpWqmDetailValidator()
		{
			RuleFor(x => x.AlertNumber).NotNull();
			RuleFor(x => x.AlertLocation).NotEmpty();
			RuleFor(x => x.AlertLocation).Length(0, 100);
			RuleFor(x => x.AlertStation).NotEmpty();
			RuleFor(x => x.AlertStation).Length(0, 100);
			RuleFor(x => x.AlertRecipient).NotEmpty();
			RuleFor(x => x.AlertRecipient).Length(0, 100);
		}
	}
}
