/*
 * Fills the SC Response Partner Operations Section Chief checklist: the steps of ScOscChecklist,
 * then the response-partner fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// SC Drill Response Partner Operations Section Chief Checklist, written from the drill model.
    /// </summary>
    public class ScOscRpChecklist : DrillDocumentHelper<ScDrillModel>
    {
        public ScOscRpChecklist(ScDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Response Partner Operations Section Chief Checklist";
            UpdateDrillFields();
            UpdateRoleField("Operations Section Chief", Role.OperationsSectionChief);
            // The chief's title comes from GetOSChiefTitle(Model), just as in ScOscChecklist and
            // ScOperationSectionChiefInjects.
            UpdateField("Operations Section Chief Title", GetOSChiefTitle(Model));
            UpdateScScenarioFields(Model);
            // Last step, the one ScOscChecklist does not take.
            UpdateScResponsePartnerFields(Model);
        }
    }
}
