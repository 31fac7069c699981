using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists
{
    /// <summary>
    /// The Incident Commander checklist: the exercise and the participants holding the role.
    /// </summary>
    public class IncidentCommanderChecklist : FfsDocument
    {
        public IncidentCommanderChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Incident Commander Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Incident Commander", Role.FfsIncidentCommander);
        }
    }
}
