using System;
using System.Linq;
using System.Windows;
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

namespace FenteVo.Modules.Drills.Phs
{
    /// <summary>
    /// Inject document built from the first PHS alert.
    /// </summary>
    internal class PhsAutomaticInject : DrillDocumentHelper
    {
        protected void PopulateAlertDetails()
        {
            // With no PHS alert the inject keeps its template text.
            if (Model.Alert.PhsAlerts.Count <= 0) return;

            var alert = Model.Alert.PhsAlerts[0];

            UpdateField(ReviewInformation.AlertTime, alert.DetectionDateTime);
            UpdateField(ReviewInformation.AlertLocation, alert.ActualLocation);

            // The system id must match a loaded detection system, or reading Name throws.
            UpdateField(ReviewInformation.EventDetectionSystem,
                Model.EventDetectionSystems.FirstOrDefault(x => x.Id == alert.EventDetectionSystemId).Name);

            // The alert reason field is filled with the same system name as the field above.
            UpdateField(ReviewInformation.EventDetectionSystemAlertReason,
                Model.EventDetectionSystems.FirstOrDefault(x => x.Id == alert.EventDetectionSystemId).Name);

            // This field is named by a literal rather than a ReviewInformation constant, and it
            // takes the alert's last refresh time, not its detection time.
            UpdateField("EDSINJTime", alert.LastRefresh);
        }
    }
}
