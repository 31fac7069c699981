using System.Linq;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    internal class PhsReviewDocument : DrillDocumentHelper
    {
        /// <summary>
        /// Virtual so derived review documents can fill the alert fields in their own way.
        /// </summary>
        protected virtual void PopulateAlertDetails()
        {

            // No empty check here: a drill with no PHS alert throws.
            var alert = Model.Alert.PhsAlerts[0];

            UpdateField(PhsReview.Time, alert.DetectionDateTime);
            UpdateField(PhsReview.Location, alert.ActualLocation);

            UpdateField(PhsReview.EventDetectionSystem,
                Model.EventDetectionSystems.FirstOrDefault(a => a.Id == alert.EventDetectionSystemId).Name);

            // The alert reason field repeats the detection system name.
            UpdateField(PhsReview.EventDetectionSystemAlertReason,
                Model.EventDetectionSystems.FirstOrDefault(a => a.Id == alert.EventDetectionSystemId).Name);
        }
    }
}
