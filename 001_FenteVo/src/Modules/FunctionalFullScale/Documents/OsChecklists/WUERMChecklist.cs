using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists
{
    /// <summary>
    /// The Water Utility Emergency Response Manager checklist: the exercise and the participants holding the role.
    /// </summary>
    public class WUERMChecklist : FfsDocument
    {
        public WUERMChecklist(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Water Utility Emergency Response Manager Checklist");
            UpdateExerciseFields();
            UpdateRoleField("Water Utility Emergency Response Manager", Role.FfsWaterUtilityEmergencyResponseManager);
        }
    }
}
