using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists
{
    /// <summary>
    /// The SCADA Operator checklist: the exercise and the participants holding the role.
    /// </summary>
    public class SCADAOperatorChecklist : FfsDocument
    {
        public SCADAOperatorChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise SCADA Operator Checklist");
            UpdateExerciseFields();
            UpdateRoleField("SCADA Operator", Role.FfsSCADAOperator);
        }
    }
}
