/*
 * Fills the CCS Distribution Work Supervisor checklist from the constructor's model: title first,
 * then drill, objective-status and role fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Distribution Work Supervisor Checklist, written from the drill model.
    /// </summary>
    public class CcsSupervisorChecklist : DrillDocumentHelper<CcsDrillModel>
    {
        public CcsSupervisorChecklist(CcsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Distribution Work Supervisor Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // The role label is the shorter "Distribution Supervisor", while the title says
            // Distribution Work Supervisor.
            UpdateRoleField("Distribution Supervisor", Role.DistributionSupervisor);
        }
    }
}
