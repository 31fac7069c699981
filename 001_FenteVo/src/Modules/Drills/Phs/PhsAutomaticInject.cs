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
    /// Inject document built from the first PHS alert.
    /// </summary>
    internal class PhsAutomaticInject : DrillDocumentHelper<PhsDrillModel>
    {
        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill Automatic Injects";
            UpdateDrillFields();
            AddFields(ReviewInformation.AlertTime, ReviewInformation.AlertLocation, ReviewInformation.EventDetectionSystem, ReviewInformation.EventDetectionSystemAlertReason, "EDSINJTime");
            PopulateAlertDetails();
            UpdatePhsScenarioFields(Model);
        }

        protected void PopulateAlertDetails()
        {
            // With no PHS alert the inject keeps its template text.
            if (Model.PhsDrillAlerts.Count <= 0) return;

            var alert = Model.PhsDrillAlerts[0];

            UpdateField(ReviewInformation.AlertTime, alert.AlertTime);
            UpdateField(ReviewInformation.AlertLocation, alert.AlertLocation);

            // The system id must match a loaded detection system, or reading its name throws.
            UpdateField(ReviewInformation.EventDetectionSystem,
                Model.EventDetectionSystems.FirstOrDefault(x => x.Id == alert.EventDetectionSystemId).EventDetectionSystem);

            // The alert reason field is filled with the same system name as the field above.
            UpdateField(ReviewInformation.EventDetectionSystemAlertReason,
                Model.EventDetectionSystems.FirstOrDefault(x => x.Id == alert.EventDetectionSystemId).EventDetectionSystem);

            // "EDSINJTime" keeps its template text: it was read from the alert's last refresh time
            // (alert.LastRefresh), which no alert of this version has.
        }
    }
}
