using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Documents.OsInjects
{
    /// <summary>
    /// The CCS alert injects: the exercise and its CCS alerts.
    /// </summary>
    public class CcsAlertInjects : FfsDocument
    {
        public CcsAlertInjects(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise CCS Alert Injects");
            UpdateExerciseFields();
            UpdateCcsAlertFields();
        }
    }
}
