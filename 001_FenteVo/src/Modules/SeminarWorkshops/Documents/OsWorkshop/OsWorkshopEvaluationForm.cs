/*
 * Adds no members; the constructor hands the SwModel and the label "OS Workshop" to the
 * SwEvaluationForm base.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.OsWorkshop
{
    /// <summary>
    /// The OS Workshop evaluation form.
    /// </summary>
    public class OsWorkshopEvaluationForm : SwEvaluationForm
    {
        public OsWorkshopEvaluationForm(SwModel model) : base(model, "OS Workshop")
        {
        }
    }
}
