/*
 * Displays the conduct checklist document; the call takes no SwModel.
 */
namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
	public interface IConductSwChecklistDocumentHelper
    {
        void DisplayChecklist();
    }
}
