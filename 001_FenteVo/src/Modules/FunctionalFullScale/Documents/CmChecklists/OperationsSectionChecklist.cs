using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Operations Section checklist: the exercise and the participants holding the role.
    /// </summary>
    public class OperationsSectionChecklist : FfsDocument
    {
        public OperationsSectionChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Operations Section Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Operations Section Personnel", Role.FfsOperationsSectionPersonnel);
        }
    }
}
