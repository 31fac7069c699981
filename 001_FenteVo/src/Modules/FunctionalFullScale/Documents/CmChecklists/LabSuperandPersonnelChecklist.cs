using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Laboratory Supervisor and Personnel checklist: the exercise and the participants holding the role.
    /// </summary>
    public class LabSuperandPersonnelChecklist : FfsDocument
    {
        public LabSuperandPersonnelChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Laboratory Supervisor and Personnel Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Laboratory Supervisor and Personnel", Role.FfsPlanningSectionPersonnel);
        }
    }
}
