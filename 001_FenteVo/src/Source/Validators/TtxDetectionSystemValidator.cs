/*
 * Requires a non-blank detection system name and abbreviation, capped at 100 and 3 characters
 * respectively.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class TtxDetectionSystemValidator : AbstractValidator<PritavikPhsTtxEventDetectionSystem>
    {
        public TtxDetectionSystemValidator()
        {
            this.RuleFor(x => x.EventDetectionSystem).NotEmpty().Length(0, 100);
            this.RuleFor(x => x.Abbreviation).NotEmpty().Length(0,3);
        }
    }
}
