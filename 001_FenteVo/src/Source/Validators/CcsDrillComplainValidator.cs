namespace FenteVo.Source.Validators
{
    using FenteVo.Source.Models;
    using FluentValidation;

    /// <summary>
    /// Defines the <see cref="CcsDrillComplainValidator" /> class.
    /// </summary>
    internal class CcsDrillComplainValidator : AbstractValidator<PritavikCcsDrillComplain>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CcsDrillComplainValidator"/> class.
        /// </summary>
        public CcsDrillComplainValidator()
        {
            // Null fails, yet an empty string passes both rules, since Length allows zero
            // characters.
            this.RuleFor(x => x.Problem).NotNull();
            this.RuleFor(x => x.Problem).Length(0, 250);
            // Location may be null or empty; only the 100-character limit applies.
            this.RuleFor(x => x.Location).Length(0, 100);
        }

        #endregion
    }
}
