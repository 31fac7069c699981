/*
 * Validates an alert detail: number, location, recipient and time are required, and the text
 * fields have length caps.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    class TtxCmpOtherDetailValidator : AbstractValidator<PritavikTtxCmOtherDetail>
    {
        public TtxCmpOtherDetailValidator()
        {
            this.RuleFor(x => x.AlertNumber).NotNull();
            this.RuleFor(x => x.AlertLocation).NotEmpty();
            this.RuleFor(x => x.AlertLocation).Length(0, 100);
            this.RuleFor(x => x.AlertRecipient).NotEmpty();
            this.RuleFor(x => x.AlertRecipient).Length(0, 100);
            this.RuleFor(x => x.AlertTime).NotNull();
            // With no NotEmpty rule, this field may be null or empty; only its length is limited.
            this.RuleFor(x => x.AlertTypeOther).Length(0, 250);
        }
    }
}
