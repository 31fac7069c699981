/*
 * Declares the FluentValidation rules for a PritavikTtxWqmDetail: the alert number and time must
 * be set, and the location and station must be non-empty and at most 100 characters.
 */
using FluentValidation;
using FenteVo.Source.Models;

namespace FenteVo.Source.Validators
{
    public class TtxWqmDetailValidator : AbstractValidator<PritavikTtxWqmDetail>
    {
        public TtxWqmDetailValidator()
        {
            RuleFor(x => x.AlertNumber).NotNull();
            RuleFor(x => x.AlertTime).NotNull();
            RuleFor(x => x.Location).NotEmpty();
            RuleFor(x => x.Location).Length(0, 100);
            RuleFor(x => x.WqmStation).NotEmpty();
            RuleFor(x => x.WqmStation).Length(0, 100);
        }
    }
}
