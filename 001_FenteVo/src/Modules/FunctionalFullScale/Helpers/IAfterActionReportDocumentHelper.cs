/*
 * Displays the after-action report document built from an FfsModel.
 */
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
	public interface IAfterActionReportDocumentHelper
    {
        void DisplayAfterActionReport(FfsModel model);
    }
}
