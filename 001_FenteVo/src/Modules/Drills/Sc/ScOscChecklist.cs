/*
 * Fills the SC Operations Section Chief checklist from the constructor's model: title, drill
 * fields, role, the chief's title, then SC scenario fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Operations Section Chief Checklist, written from the drill model.
    /// </summary>
    public class ScOscChecklist : DrillDocumentHelper<ScDrillModel>
    {
        public ScOscChecklist(ScDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Operations Section Chief Checklist";
            UpdateDrillFields();
            UpdateRoleField("Operations Section Chief", Role.OperationsSectionChief);
            // Writes GetOSChiefTitle's result for Model into the Operations Section Chief Title
            // field, after the role field.
            UpdateField("Operations Section Chief Title", GetOSChiefTitle(Model));
            UpdateScScenarioFields(Model);
        }
    }
}
