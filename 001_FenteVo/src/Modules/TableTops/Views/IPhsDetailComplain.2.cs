/*
 * Popup contract whose implementer shows a supplied FlowDocument of complaints and can copy those
 * complaints to the clipboard.
 */
using FenteVo.Modules.Shared.Views;
using System.Windows.Documents;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IPhsDetailComplain : IPopup
    {
        void DisplayComplains(FlowDocument doc);
        void CopyComplainsToClipboard();
    }
}
