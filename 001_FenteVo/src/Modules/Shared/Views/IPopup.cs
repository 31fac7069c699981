/*
 * Popup contract: one call displays the popup and one closes it.
 */
namespace FenteVo.Modules.Shared.Views
{
    public interface IPopup
    {
        void DisplayPopup();
        void ClosePopup();
    }
}
