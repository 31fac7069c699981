/*
 * An evaluation form that only passes the SwModel and "ICS Seminar" to its SwEvaluationForm base.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.IcsSeminar
{
    /// <summary>
    /// The ICS Seminar evaluation form.
    /// </summary>
    public class IcsSeminarEvaluationForm : SwEvaluationForm
    {
        public IcsSeminarEvaluationForm(SwModel model) : base(model, "ICS Seminar")
        {
        }
    }
}
