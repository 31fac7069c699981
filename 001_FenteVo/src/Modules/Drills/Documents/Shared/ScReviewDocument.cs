/*
 * Writes the review fields for the first monitored parameter and the first laboratory parameter of
 * an SC drill. Each method returns before writing anything when its list is empty. Both write the
 * AlarmLimit and SampleUnits fields.
 */
using System;
using System.Linq;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    internal class ScReviewDocument : DrillDocumentHelper
    {
        /// <summary>
        /// The entry's StartDate and EndDate fill both the analysis date pair and the internal
        /// alarm-limit date pair.
        /// </summary>
        private void PopulateMonetaryParameter(DrillService services)
        {
            if (Model.MonParameters.Count <= 0) return;

            var paramter = Model.MonParameters[0];

            UpdateField(ScReview.AggregatedMonitorParameterValue, paramter.ResultValue);
            UpdateField(ScReview.AggregatedMonitorThresholdValue, paramter.AlarmLimit);
            UpdateField(ScReview.FlowRate, paramter.FlowRate);
            UpdateField(ScReview.AnalysisBeginDate, paramter.StartDate);
            UpdateField(ScReview.AnalysisEndDate, paramter.EndDate);
            UpdateField(ScReview.AlarmLimit, paramter.AlarmLimit);
            UpdateField(ScReview.InternalAlarmLimitBeginDate, paramter.StartDate);
            UpdateField(ScReview.InternalAlarmLimitEndDate, paramter.EndDate);
            UpdateField(ScReview.SampleUnits, paramter.AlarmLimitUnitId);

            // The parameter's alarm type id must match a loaded alarm type, or reading Name
            // throws.
            UpdateField(ScReview.MonParamAlarmType,
                Model.AlarmTypes.FirstOrDefault(x => x.Id == paramter.AlarmTypeId).Name);

        }

        private void PopulateLabDetails(DrillService services)
        {
            // An empty laboratory list writes no field.
            if (Model.LabParameters.Count <= 0) return;
            var o = Model.LabParameters[0];
            // First, unlike FirstOrDefault, throws when no laboratory has the parameter's
            // LaboratoryId.
            UpdateField(ScReview.LabName, Model.Laboratories.First(x => x.Id == o.LaboratoryId).Name);
            UpdateField(ScReview.AlarmLimit, o.AlarmLimit);
            UpdateField(ScReview.SampleId, o.SampleId);

            UpdateField(ScReview.SampleUnits, o.SampleUnitId);
            UpdateField(ScReview.SampleTime, o.SampleDate);
            UpdateField(ScReview.AnalysisTime, o.AnalysisDate);
            UpdateField(ScReview.AlarmTime, o.AlarmTime);
            UpdateField(ScReview.AlarmParameter, o.AlarmParameter);
            UpdateField(ScReview.AlarmReason, o.AlarmReason);
            UpdateField(ScReview.AlarmLevel, o.AlarmLevel);
        }

}
}
