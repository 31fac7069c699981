namespace FenteVo.Modules.Shared.Views
{
    /// <summary>
    /// The participant popup; ParticipantFormHelper drives it as an IPopup.
    /// </summary>
    public interface IParticipantForm : IPopup
    {
    }
}
