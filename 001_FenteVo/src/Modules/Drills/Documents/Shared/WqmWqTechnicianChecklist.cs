using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// WQM Drill Water Quality Field Technician Checklist, written from the drill model.
    /// </summary>
    public class WqmWqTechnicianChecklist : DrillDocumentHelper<WqmDrillModel>
    {
        public WqmWqTechnicianChecklist(WqmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "WQM Drill Water Quality Field Technician Checklist";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            UpdateRoleField("Water Quality Field Technician", Role.WaterQualityFieldTechnician);
        }
    }
}
