namespace FenteVo.Source.Models
{
    using FluentValidation;
    using Mindscape.LightSpeed;
    using Mindscape.LightSpeed.Linq;

}
