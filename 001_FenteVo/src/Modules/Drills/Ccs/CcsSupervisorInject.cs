using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Distribution Work Supervisor Injects, written from the drill model.
    /// </summary>
    public class CcsSupervisorInject : DrillDocumentHelper<CcsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Distribution Work Supervisor Injects";
            UpdateDrillFields();
            UpdateRoleField("Distribution Supervisor", Role.DistributionSupervisor);
            UpdateCcsScenarioFields(Model);
        }
    }
}
