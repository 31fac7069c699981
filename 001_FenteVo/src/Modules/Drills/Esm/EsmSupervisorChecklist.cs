/*
 * Fills the ESM Distribution Work Supervisor checklist from the constructor's model: title first,
 * then drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Esm
{
    /// <summary>
    /// ESM Drill Distribution Work Supervisor Checklist, written from the drill model.
    /// </summary>
    public class EsmSupervisorChecklist : DrillDocumentHelper<EsmDrillModel>
    {
        public EsmSupervisorChecklist(EsmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "ESM Drill Distribution Work Supervisor Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // The role label says Distribution Supervisor, shorter than the title's Distribution
            // Work Supervisor.
            UpdateRoleField("Distribution Supervisor", Role.DistributionSupervisor);
        }
    }
}
