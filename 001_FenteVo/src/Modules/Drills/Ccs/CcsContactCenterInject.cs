using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Ccs
{
    /// <summary>
    /// CCS Drill Contact Center Supervisor Inject, written from the drill model.
    /// </summary>
    public class CcsContactCenterInject : DrillDocumentHelper<CcsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "CCS Drill Contact Center Supervisor Inject";
            UpdateDrillFields();
            UpdateRoleField("Contact Center Supervisor", Role.ContactCenterSupervisor);
            UpdateCcsScenarioFields(Model);
        }
    }
}
