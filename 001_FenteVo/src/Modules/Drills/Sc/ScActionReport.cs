/*
 * Writes the first SC alert of the model's parent alert into the after-action report's alert time,
 * location and detection-system fields.
 */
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

namespace FenteVo.Modules.Drills.Sc
{
    internal class ScActionReport : DrillDocumentHelper
    {


        private void PopulateAlertDetails()
        {
            // With no SC alerts the method returns before writing any field; Model.Alert itself
            // must not be null.
            if (Model.Alert.ScAlerts.Count == 0) return;
            var alert = Model.Alert.ScAlerts[0];

                UpdateField(ActionReport.AlertTime, alert.DetectionDateTime);
                UpdateField(ActionReport.AlertLocation, alert.ActualLocation);

                // The alert's system id must match a loaded detection system, or reading Name
                // throws.
                UpdateField(ActionReport.EventDetectionSystem,
                    Model.EventDetectionSystems.FirstOrDefault(x => x.Id == alert.EventDetectionSystemId).Name);
                UpdateField(ActionReport.EventDetectionSystemAlertReason,
                    Model.EventDetectionSystems.FirstOrDefault(x => x.Id == alert.EventDetectionSystemId).Name);
        }
}
}
