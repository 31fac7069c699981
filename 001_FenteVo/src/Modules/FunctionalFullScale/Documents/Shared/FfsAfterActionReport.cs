/*
 * Builds the exercise after-action report. It fills the title, exercise, scenario,
 * consequence-management and participant fields, then the first component alert's name, time and
 * time-critical mark.
 */
using System.Linq;
using System.Windows;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    public partial class FfsAfterActionReport : FfsDocument
    {
        public FfsAfterActionReport(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise After Action Report");
            UpdateExerciseFields();
            UpdateScenarioFields();
            UpdateConsequenceManagementFields();
            UpdateParticipantFields();
            // The alarm fields are added before PopulateAlarmGrid writes them.
            AddFields(ActionReport.AlarmComponent, ActionReport.AlarmEndTime, ActionReport.IsTimeCritical);
            PopulateAlarmGrid();
        }

        protected void PopulateAlarmGrid()
        {
            // A null list and an empty list both skip the alarm fields.
            if (Model.ComponentAlertTimes == null || Model.ComponentAlertTimes.Count == 0) return;

            var item = Model.ComponentAlertTimes[0];
            // A type id with no matching component alert makes reading Name throw.
            UpdateField(ActionReport.AlarmComponent, Model.PritavikComponentAlerts.FirstOrDefault(a => a.Id == item.AlertTypeId).Name);
            UpdateField(ActionReport.AlarmEndTime, item.AlertTime);
            // A time-critical alert shows ActionReport.X; otherwise the field gets an empty
            // string.
            UpdateField(ActionReport.IsTimeCritical, item.TimeCritical ? ActionReport.X : "");
        }
    }
}
