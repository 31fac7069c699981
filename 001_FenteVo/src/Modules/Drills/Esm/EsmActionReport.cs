/*
 * Fills the ESM after-action report from the given model: title, then drill, objective-status and
 * ESM scenario fields, updated in turn.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Esm {

	public class EsmActionReport : DrillDocumentHelper<EsmDrillModel> {

		public EsmActionReport(EsmDrillModel model) : base(model) { }

		protected override void PopulateFields() {
			DocumentTitle = "ESM Drill After Action Report";
			UpdateDrillFields();
			UpdateObjectiveStatusFields();
			UpdateEsmScenarioFields(Model);
		}

	}

}
