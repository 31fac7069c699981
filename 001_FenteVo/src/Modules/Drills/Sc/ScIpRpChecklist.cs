/*
 * Fills the SC Response Partner Incident Commander checklist: the same steps as ScIcChecklist,
 * followed by the response-partner fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Response Partner Incident Commander Checklist, written from the drill model.
    /// </summary>
    public class ScIpRpChecklist : DrillDocumentHelper<ScDrillModel>
    {
        public ScIpRpChecklist(ScDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Response Partner Incident Commander Checklist";
            UpdateDrillFields();
            UpdateRoleField("Incident Commander", Role.IncidentCommander);
            UpdateScScenarioFields(Model);
            // Comes last, after the scenario update; apart from the title, this is the only call
            // that ScIcChecklist lacks.
            UpdateScResponsePartnerFields(Model);
        }
    }
}
