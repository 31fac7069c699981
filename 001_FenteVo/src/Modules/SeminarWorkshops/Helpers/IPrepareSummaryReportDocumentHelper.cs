/*
 * Displays the summary report document built from an SwModel.
 */
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
	public interface IPrepareSummaryReportDocumentHelper
    {
        void DisplaySummaryReport(SwModel model);
    }
}
