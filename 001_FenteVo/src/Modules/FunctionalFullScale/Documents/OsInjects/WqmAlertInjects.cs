using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsInjects
{
    /// <summary>
    /// The WQM alert injects: the exercise and its WQM alerts.
    /// </summary>
    public class WqmAlertInjects : FfsDocument
    {
        public WqmAlertInjects(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise WQM Alert Injects");
            UpdateExerciseFields();
            UpdateWqmAlertFields();
        }
    }
}
