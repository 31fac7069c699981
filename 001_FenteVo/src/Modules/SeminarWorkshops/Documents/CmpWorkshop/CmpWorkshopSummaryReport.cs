/*
 * Adds no members; the constructor forwards the SwModel and the label "CMP Workshop" to the
 * SwSummaryReport base.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.CmpWorkshop
{
    /// <summary>
    /// The CMP Workshop summary report.
    /// </summary>
    public class CmpWorkshopSummaryReport : SwSummaryReport
    {
        public CmpWorkshopSummaryReport(SwModel model) : base(model, "CMP Workshop")
        {
        }
    }
}
