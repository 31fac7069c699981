using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists
{
    /// <summary>
    /// The Water Quality Supervisor checklist: the exercise and the participants holding the role.
    /// </summary>
    public class WaterQualitySupervisorChecklist : FfsDocument
    {
        public WaterQualitySupervisorChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Water Quality Supervisor Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Water Quality Supervisor", Role.FfsWaterQualitySupervisor);
        }
    }
}
