/*
 * Its constructor gives SwEvaluationForm the SwModel and the label "CMP Workshop"; the class
 * declares nothing else.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.CmpWorkshop
{
    /// <summary>
    /// The CMP Workshop evaluation form.
    /// </summary>
    public class CmpWorkshopEvaluationForm : SwEvaluationForm
    {
        public CmpWorkshopEvaluationForm(SwModel model) : base(model, "CMP Workshop")
        {
        }
    }
}
