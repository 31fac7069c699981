/*
 * Marker view for the Pritavik Outreach Seminar; it adds nothing to IExercise.
 */
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Views
{
    public interface IPritavikOutreachSeminar : IExercise
    {
    }
}
