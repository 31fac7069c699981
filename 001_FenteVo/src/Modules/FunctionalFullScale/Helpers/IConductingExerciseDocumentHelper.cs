/*
 * Displays the activity checklist document; the call takes no model argument.
 */
namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
	public interface IConductingExerciseDocumentHelper
    {
        void DisplayActivityChecklist();
    }
}
