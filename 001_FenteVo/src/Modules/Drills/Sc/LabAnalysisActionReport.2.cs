/*
 * Writes the first laboratory parameter of an SC drill into the after-action report's lab fields:
 * laboratory name, sample id, sample and analysis times, alarm time, parameter, reason and level.
 */
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed.Querying;
using Helpers = FenteVo.Modules.Shared.Helpers.Helpers;
using FenteVo.Modules.Drills.Documents.Shared;

namespace FenteVo.Modules.Drills.Sc
{
    public partial class LabAnalysisActionReport : DrillDocumentHelper
    {
        private void PopulateLabDetails(DrillService services)
        {
            // No count check comes before this index, so an empty laboratory list throws.
            var o = Model.LabParameters[0];
            // First throws when no laboratory has the parameter's LaboratoryId, so that id must
            // refer to a loaded laboratory.
            UpdateField(ActionReport.LabName, Model.Laboratories.First(x=> x.Id == o.LaboratoryId).Name);
            UpdateField(ActionReport.LabSampleId, o.SampleId);
            UpdateField(ActionReport.LabSampleTime, o.SampleDate);
            UpdateField(ActionReport.LabAnalysisTime, o.AnalysisDate);
            UpdateField(ActionReport.LabAlertTime, o.AlarmTime);
            UpdateField(ActionReport.AlarmParameter, o.AlarmParameter);
            UpdateField(ActionReport.AlarmReason, o.AlarmReason);
            UpdateField(ActionReport.AlarmLevel, o.AlarmLevel);
        }

}
}
