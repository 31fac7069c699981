/*
 * Fills the SC Incident Commander checklist from the constructor's model: title, drill fields,
 * role, then SC scenario fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Incident Commander Checklist, written from the drill model.
    /// </summary>
    public class ScIcChecklist : DrillDocumentHelper<ScDrillModel>
    {
        public ScIcChecklist(ScDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Incident Commander Checklist";
            UpdateDrillFields();
            // Like the other SC checklists, no objective status is written; the SC scenario comes
            // after the role.
            UpdateRoleField("Incident Commander", Role.IncidentCommander);
            UpdateScScenarioFields(Model);
        }
    }
}
