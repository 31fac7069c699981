/*
 * Fills the WQM Distribution Work Supervisor checklist from the constructor's model: title first,
 * then drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill Distribution Work Supervisor Checklist, written from the drill model.
    /// </summary>
    public class WqmWorkSupervisorChecklist : DrillDocumentHelper<WqmDrillModel>
    {
        public WqmWorkSupervisorChecklist(WqmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill Distribution Work Supervisor Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // Same label and Role.DistributionSupervisor pair as the CCS and ESM supervisor
            // checklists.
            UpdateRoleField("Distribution Supervisor", Role.DistributionSupervisor);
        }
    }
}
