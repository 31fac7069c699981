/*
 * Builds the controller and evaluator handbook for the exercise. It fills the title, exercise,
 * scenario and participant fields and a list of evaluators, then the first component alert's name,
 * time and time-critical mark.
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
using DocumentFormat.OpenXml.Wordprocessing;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    public partial class ControllerAndEvaluatorHandbook : FfsDocument
    {
        public ControllerAndEvaluatorHandbook(FfsModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            SetTitle("Exercise Controller and Evaluator Handbook");
            UpdateExerciseFields();
            UpdateScenarioFields();
            UpdateParticipantFields();
            // Each selected evaluator becomes one row with a single cell holding the name and
            // agency text.
            UpdateField("Evaluators", GetRows(GetSelectedEvaluators(), null, p => new[] { GetEvaluatorNameAndAgency(p) }));
            AddFields(ControllerAndEvaluator.AlarmComponent, ControllerAndEvaluator.AlarmEndTime, ControllerAndEvaluator.IsTimeCritical);
            PopulateAlarmGrid();
        }

        protected void PopulateAlarmGrid()
        {
            // A null or empty list leaves the three alarm fields unfilled.
            if (Model.ComponentAlertTimes == null || Model.ComponentAlertTimes.Count == 0) return;

            var item = Model.ComponentAlertTimes[0];
            // The alert type id must match a loaded component alert, or reading Name throws; only
            // the first alert time is shown.
            UpdateField(ControllerAndEvaluator.AlarmComponent, Model.PritavikComponentAlerts.FirstOrDefault(a => a.Id == item.AlertTypeId).Name);
            UpdateField(ControllerAndEvaluator.AlarmEndTime, item.AlertTime);
            // A time-critical alert shows ControllerAndEvaluator.X; otherwise the field gets an
            // empty string.
            UpdateField(ControllerAndEvaluator.IsTimeCritical, item.TimeCritical ? ControllerAndEvaluator.X : "");
        }

    }
}
