/*
 * Fills the ESM drill briefing document from the EsmDrillModel given to its constructor, writing
 * the title, the common drill fields and then the ESM scenario fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Esm
{
    /// <summary>
    /// ESM Drill Briefing Document, written from the drill model.
    /// </summary>
    public class EsmBriefingDocument : DrillDocumentHelper<EsmDrillModel>
    {
        public EsmBriefingDocument(EsmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "ESM Drill Briefing Document";
            UpdateDrillFields();
            UpdateEsmScenarioFields(Model);
        }
    }
}
