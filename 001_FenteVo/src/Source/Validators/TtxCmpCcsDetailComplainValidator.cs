namespace FenteVo.Source.Validators
{
    using FenteVo.Source.Models;
    using FluentValidation;
    
    /// <summary>
    /// Defines the <see cref="TtxCmpCcsDetailComplainValidator" /> class.
    /// </summary>
    internal class TtxCmpCcsDetailComplainValidator : AbstractValidator<PritavikTtxCmCcsDetailComplain>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TtxCmpCcsDetailComplainValidator"/> class.
        /// </summary>
        public TtxCmpCcsDetailComplainValidator()
        {
            // Unlike the drill complaint validator, NotEmpty also rejects an empty or
            // whitespace-only problem.
            this.RuleFor(x => x.Problem).NotEmpty();
            this.RuleFor(x => x.Problem).Length(0, 250);
            this.RuleFor(x => x.Location).Length(0, 100);
        }

        #endregion
    }
}
