/*
 * A popup that shows Ccs complaints from a FlowDocument and copies them to the clipboard.
 */
using System.Windows.Documents;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    public interface ICcsDetailComplain : IPopup
    {
        void DisplayComplains(FlowDocument doc);
        void CopyComplainsToClipboard();
    }
}
