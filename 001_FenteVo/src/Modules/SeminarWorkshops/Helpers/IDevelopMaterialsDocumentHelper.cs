/*
 * Displays developed material documents; only the presentation and evaluation form read an
 * SwModel, while the Ics, Tld and Sc documents take no arguments.
 */
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
	public interface IDevelopMaterialsDocumentHelper
    {
        void DisplayPresentation(SwModel model);
        void DisplayEvaluationForm(SwModel model);
        void DisplayIcsPosition();
        void DisplayIcs207();
        void DisplayTldHandout();
        void DisplayScPlanTemplate();
        void DisplayScCustodyForm();
        void DisplayScResultsForm();
        void DisplayScDocumentationForm();
        void DisplayScReportForm();
    }
}
