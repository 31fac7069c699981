using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Planning Section Chief and Planning Section checklist: the exercise and the participants holding its roles.
    /// </summary>
    public class PlanningSectionChiefPSChecklist : FfsDocument
    {
        public PlanningSectionChiefPSChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Planning Section Chief and Planning Section Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Planning Section Chief", Role.FfsPlanningSectionChief);
            UpdateRoleField("Planning Section Personnel", Role.FfsPlanningSectionPersonnel);
        }
    }
}
