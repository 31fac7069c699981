/*
 * FluentValidation rules that require and length-cap both text fields of a detection system
 * record.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class DetectionSystemValidator : AbstractValidator<PritavikPhsEventDetectionSystem>
    {
        public DetectionSystemValidator()
        {
            RuleFor(x => x.EventDetectionSystem).NotEmpty().Length(0, 100);
            // Together with NotEmpty, the abbreviation must be one to three characters.
            RuleFor(x => x.Abbreviation).NotEmpty().Length(0, 3);
        }
    }
}
