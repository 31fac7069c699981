using System;
using System.Linq;
using System.Windows;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed.Querying;
using FenteVo.Modules.Drills.Documents.Shared;

namespace FenteVo.Modules.Drills.Phs
{
    /// <summary>
    /// Action report that takes its alert details from the first PHS alert.
    /// </summary>
    public class PhsActionReport : DrillDocumentHelper<PhsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill After Action Report";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            AddFields(ActionReport.AlertTime, ActionReport.AlertLocation, ActionReport.AlertReceivedBy, ActionReport.EventDetectionSystem, ActionReport.EventDetectionSystemAlertReason);
            PopulateAlertDetails();
        }

        private void PopulateAlertDetails()
        {
            // With no PHS alert the alert fields keep their template text.
            if (Model.PhsDrillAlerts.Count <= 0) return;

            var alert = Model.PhsDrillAlerts[0];

            UpdateField(ActionReport.AlertTime, alert.AlertTime);
            UpdateField(ActionReport.AlertLocation, alert.AlertLocation);

            // The receiver (ActionReport.AlertReceivedBy) keeps its template text: no participant
            // role of this version is the "control operator" it was read from.

            // The alert's system id must match a loaded detection system, or reading its name throws.
            UpdateField(ActionReport.EventDetectionSystem,
                Model.EventDetectionSystems.FirstOrDefault(a => a.Id == alert.EventDetectionSystemId).EventDetectionSystem);
            // The alert reason field is filled with the detection system name as well, the same
            // value as the field above.
            UpdateField(ActionReport.EventDetectionSystemAlertReason,
                Model.EventDetectionSystems.FirstOrDefault(a => a.Id == alert.EventDetectionSystemId).EventDetectionSystem);
        }
    }
}
