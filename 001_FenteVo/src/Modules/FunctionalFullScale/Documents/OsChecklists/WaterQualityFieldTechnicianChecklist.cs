using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists
{
    /// <summary>
    /// The Water Quality Field Technician checklist: the exercise and the participants holding the role.
    /// </summary>
    public class WaterQualityFieldTechnicianChecklist : FfsDocument
    {
        public WaterQualityFieldTechnicianChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Water Quality Field Technician Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Water Quality Field Technician", Role.FfsWaterQualityFieldTechnician);
        }
    }
}
