using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Safety Officer checklist: the exercise and the participants holding the role.
    /// </summary>
    public class SafetyOfficerChecklist : FfsDocument
    {
        public SafetyOfficerChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Safety Officer Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Safety Officer", Role.FfsSafetyOfficer);
        }
    }
}
