/*
 * Popup contract with the same two members as ICmpPhsDetailComplain.
 */
using System.Windows.Documents;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IPhsDetailComplain : IPopup
    {
        void DisplayComplains(FlowDocument doc);
        void CopyComplainsToClipboard();
    }
}
