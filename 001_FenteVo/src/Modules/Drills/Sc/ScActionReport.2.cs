using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Sc
{
    /// <summary>
    /// Action report for SC drills, filled from the SC alert (ScDrillDetail). ScActionReport.cs reads
    /// SC alert members (Alert.ScAlerts, EventDetectionSystems) that ScDrillModel doesn't have.
    /// </summary>
    internal class ScActionReport : DrillDocumentHelper<ScDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill After Action Report";
            UpdateDrillFields();
            UpdateScScenarioFields(Model);
            UpdateScSubObjectiveFields(Model);
        }
    }
}
