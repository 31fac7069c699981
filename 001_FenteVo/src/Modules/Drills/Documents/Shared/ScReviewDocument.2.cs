using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Documents.Shared
{
    /// <summary>
    /// Review document for SC drills: the SC alert and the laboratory part. ScReviewDocument.cs
    /// reads monitoring and lab result members (MonParameters, LabParameters) that no model holds.
    /// </summary>
    internal class ScReviewDocument : DrillDocumentHelper<ScDrillModel>
    {
        public ScReviewDocument(ScDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "SC Drill Scenario";
            UpdateDrillFields();
            UpdateScScenarioFields(Model);
            UpdateScLabFields(Model);
        }
    }
}
