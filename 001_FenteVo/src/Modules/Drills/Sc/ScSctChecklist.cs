/*
 * Fills the Site Characterization Team checklist for an SC drill. It sets the title, writes the
 * shared drill fields and the participants holding the Site Characterization Team role. It then
 * writes the team title taken from the model and the SC sub objective fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Site Characterization Team Checklist, written from the drill model.
    /// </summary>
    public class ScSctChecklist : DrillDocumentHelper<ScDrillModel>
    {
        public ScSctChecklist(ScDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Site Characterization Team Checklist";
            UpdateDrillFields();
            UpdateRoleField("Site Characterization Team", Role.SiteCharacterizationTeam);
            UpdateField("Site Characterization Team Title", GetSCTeamTitle(Model));
            UpdateScSubObjectiveFields(Model);
        }
    }
}
