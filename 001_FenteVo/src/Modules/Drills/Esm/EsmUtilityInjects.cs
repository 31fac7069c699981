/*
 * Fills the ESM Utility Security Personnel injects from the constructor's model: title, drill
 * fields, role, then ESM scenario fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Esm
{
    /// <summary>
    /// ESM Drill Utility Security Personnel Injects, written from the drill model.
    /// </summary>
    public class EsmUtilityInjects : DrillDocumentHelper<EsmDrillModel>
    {
        public EsmUtilityInjects(EsmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "ESM Drill Utility Security Personnel Injects";
            UpdateDrillFields();
            // Runs before the scenario update; unlike the ESM checklists, no objective status is
            // written.
            UpdateRoleField("Utility Security Personnel", Role.UtilitySecurityPersonnel);
            UpdateEsmScenarioFields(Model);
        }
    }
}
