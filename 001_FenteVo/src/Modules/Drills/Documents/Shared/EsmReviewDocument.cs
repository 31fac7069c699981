/*
 * Fills the ESM drill scenario review: the shared drill fields first, then, only for drills whose
 * exercise type is the ESM drill, the first ESM entry's location, alarm time, facility type and
 * introduction method.
 */
using System.Linq;
using System.Windows;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    internal class EsmReviewDocument : DrillDocumentHelper<EsmDrillModel>
    {
        public EsmReviewDocument(EsmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "ESM Drill Scenario";
            UpdateDrillFields();
            PopulateEsmDetails(Model.Drill);
        }

        private void PopulateEsmDetails(PritavikDrill drill)
        {
            // Other exercise types leave every ESM field untouched.
            if (drill.ExerciseTypeId != (int)ExerciseType.EsmDrill) return;

            // Only the first ESM entry is used, and no count check comes before this index, so an
            // empty list throws.
            var alert = Model.EsmDrills[0];

            UpdateField(EsmReview.Location, alert.FacilityLocation);
            UpdateField(EsmReview.Time, alert.AlarmTime);

            // The facility type id must match a loaded facility type, or reading Name throws; the
            // same holds for the introduction method below.
            UpdateField(EsmReview.FacilityType,
                WithOther(Model.FacilityTypes.FirstOrDefault(a => a.Id == alert.FacilityTypeId).Name, alert.FacilityTypeOther));

            UpdateField(EsmReview.IntroductionMethod,
                WithOther(Model.IntroductionMethods.FirstOrDefault(x => x.Id == alert.IntroductionMethodId).Name, alert.IntroductionMethodOther));

        }
    }
}
