/*
 * Fills the PHS drill scenario review: the shared drill fields first, then the first alert's time,
 * location and detection-system fields.
 */
using System.Linq;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    internal class PhsReviewDocument : DrillDocumentHelper<PhsDrillModel>
    {
        public PhsReviewDocument(PhsDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "PHS Drill Scenario";
            UpdateDrillFields();
            PopulateAlertDetails();
        }

        /// <summary>
        /// Being virtual, this step can be replaced by a derived document.
        /// </summary>
        protected virtual void PopulateAlertDetails()
        {

            // No count check comes before this index, so an empty alert list throws.
            var alert = Model.PhsDrillAlerts[0];

            UpdateField(PhsReview.Time, alert.AlertTime);
            UpdateField(PhsReview.Location, alert.AlertLocation);

            // The alert's system id must match a loaded detection system, or reading its name
            // throws.
            UpdateField(PhsReview.EventDetectionSystem,
                Model.EventDetectionSystems.FirstOrDefault(a => a.Id == alert.EventDetectionSystemId).EventDetectionSystem);

            UpdateField(PhsReview.EventDetectionSystemAlertReason,
                Model.EventDetectionSystems.FirstOrDefault(a => a.Id == alert.EventDetectionSystemId).EventDetectionSystem);
        }
    }
}
