using System.Linq;
using System.Windows;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using FenteVo.Properties;

namespace FenteVo.Modules.FunctionalFullScale.Documents.Shared
{
    public partial class ControllerAndEvaluatorHandbook
    {
        /// <summary>
        /// Fills the alarm fields from the first component alert; with none it does nothing.
        /// </summary>
        protected void PopulateAlarmGrid()
        {
            if (Model.ComponentAlertsInfo == null || Model.ComponentAlertsInfo.Count == 0) return;

            var item = Model.ComponentAlertsInfo[0];
            // The alert type id must match a loaded component alert, or reading Name throws.
            UpdateField(ControllerAndEvaluator.AlarmComponent, Model.ComponentAlerts.FirstOrDefault(a => a.Id == item.AlertTypeId).Name);
            UpdateField(ControllerAndEvaluator.AlarmEndTime, item.EndTime);
            // A time-critical alert is marked with X; any other alert writes an empty string.
            UpdateField(ControllerAndEvaluator.IsTimeCritical, item.TimeCritical ? ControllerAndEvaluator.X : "");
        }

    }
}
