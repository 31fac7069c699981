/*
 * Checks a speaker: the first and last name must each be non-null, non-empty and not whitespace
 * only.
 */
using FenteVo.Source.Models;
using FluentValidation;

namespace FenteVo.Source.Validators
{
    public class SpeakerValidator : AbstractValidator<PritavikSwSpeaker>
    {
        public SpeakerValidator()
        {
            RuleFor(x => x.FirstName).NotEmpty();
            RuleFor(x => x.LastName).NotEmpty();
        }
    }
}
