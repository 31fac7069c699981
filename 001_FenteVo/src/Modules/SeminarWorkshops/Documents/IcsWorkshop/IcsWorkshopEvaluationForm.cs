/*
 * Its only member, the constructor, passes the SwModel and the label "ICS Workshop" to
 * SwEvaluationForm.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.IcsWorkshop
{
    /// <summary>
    /// The ICS Workshop evaluation form.
    /// </summary>
    public class IcsWorkshopEvaluationForm : SwEvaluationForm
    {
        public IcsWorkshopEvaluationForm(SwModel model) : base(model, "ICS Workshop")
        {
        }
    }
}
