/*
 * Requires an alert number and non-empty location, station and recipient texts on a
 * PritavikFfsWqmDetail, each capped at 100 characters.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    class FfsWqmDetailValidator : AbstractValidator<PritavikFfsWqmDetail>
    {
        public FfsWqmDetailValidator()
        {
            RuleFor(x => x.AlertNumber).NotNull();
            // NotEmpty rejects null, empty and whitespace-only text, which the Length rule alone
            // would let through.
            RuleFor(x => x.AlertLocation).NotEmpty();
            RuleFor(x => x.AlertLocation).Length(0, 100);
            RuleFor(x => x.AlertStation).NotEmpty();
            RuleFor(x => x.AlertStation).Length(0, 100);
            RuleFor(x => x.AlertRecipient).NotEmpty();
            RuleFor(x => x.AlertRecipient).Length(0, 100);
        }
    }
}
