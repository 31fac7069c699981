/*
 * Fills the CCS drill scenario document, built around the given model, with its title, drill
 * fields and scenario fields.
 */
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Documents.Shared {

	class CcsReviewDocument : DrillDocumentHelper<CcsDrillModel> {

		public CcsReviewDocument(CcsDrillModel model) : base(model) { }

		protected override void PopulateFields() {
			DocumentTitle = "CCS Drill Scenario";
			UpdateDrillFields();
			UpdateCcsScenarioFields(Model);
		}

	}

}
