/*
 * A popup that shows complaints from a FlowDocument and copies them to the clipboard.
 */
using System.Windows.Documents;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    public interface ICcsDrillComplain : IPopup
    {
        void DisplayComplains(FlowDocument doc);
        void CopyComplainsToClipboard();
    }
}
