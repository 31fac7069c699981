/*
 * Validates a complaint: its text is required and capped at 250 characters, and its location at
 * 100.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
	class TtxCcsDetailComplainValidator : AbstractValidator<PritavikTtxCcsComplaint>
	{
		public TtxCcsDetailComplainValidator()
		{
			RuleFor(x => x.Complaint).NotEmpty();
			RuleFor(x => x.Complaint).Length(0, 250);
			RuleFor(x => x.Location).Length(0, 100);
		}
	}
}
