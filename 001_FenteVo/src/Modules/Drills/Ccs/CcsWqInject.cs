using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Water Quality Supervisor Injects, written from the drill model.
    /// </summary>
    public class CcsWqInject : DrillDocumentHelper<CcsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Water Quality Supervisor Injects";
            UpdateDrillFields();
            UpdateRoleField("Water Quality Supervisor", Role.WaterQualitySupervisor);
            UpdateCcsScenarioFields(Model);
        }
    }
}
