/*
 * Fills a WQM drill scenario document from the WqmDrillModel passed to its constructor.
 */
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill Scenario, written from the drill model.
    /// </summary>
    public class WqmReviewDocument : DrillDocumentHelper<WqmDrillModel>
    {
        public WqmReviewDocument(WqmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill Scenario";
            UpdateDrillFields();
            // No objective status fields are written, only the common drill fields and the WQM
            // scenario fields.
            UpdateWqmScenarioFields(Model);
        }
    }
}
