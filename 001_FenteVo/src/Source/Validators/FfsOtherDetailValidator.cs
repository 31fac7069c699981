/*
 * Checks alert details: number and time must be present, and location and recipient must be
 * non-empty and at most 100 characters.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    class FfsOtherDetailValidator : AbstractValidator<PritavikFfsOtherDetail>
    {
        public FfsOtherDetailValidator()
        {
            RuleFor(x => x.AlertNumber).NotNull();
            RuleFor(x => x.AlertLocation).NotEmpty();
            RuleFor(x => x.AlertLocation).Length(0, 100);
            RuleFor(x => x.AlertRecipient).NotEmpty();
            RuleFor(x => x.AlertRecipient).Length(0, 100);
            RuleFor(x => x.AlertTime).NotNull();
            // The other alert type is optional; only its length is limited.
            RuleFor(x => x.OtherAlertType).Length(0, 250);
        }
    }
}
