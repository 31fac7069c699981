using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Operations Section Chief checklist: the exercise and the participants holding the role.
    /// </summary>
    public class OperationsSectionChiefChecklist : FfsDocument
    {
        public OperationsSectionChiefChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Operations Section Chief Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Operations Section Chief", Role.FfsOperationsSectionChief);
        }
    }
}
