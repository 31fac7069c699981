using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists
{
    /// <summary>
    /// The Distribution Work Supervisor checklist: the exercise and the participants holding the role.
    /// </summary>
    public class DistributionWorkSupervisorChecklist : FfsDocument
    {
        public DistributionWorkSupervisorChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Distribution Work Supervisor Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Distribution Work Supervisor", Role.FfsDistributionWorkSupervisor);
        }
    }
}
