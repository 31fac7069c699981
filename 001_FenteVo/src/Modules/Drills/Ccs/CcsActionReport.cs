/*
 * Fills a CCS after-action report: sets its title, then updates drill, objective-status and CCS
 * scenario fields in turn.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Ccs {

	class CcsActionReport : DrillDocumentHelper<CcsDrillModel> {

		protected override void PopulateFields() {
			DocumentTitle = "CCS Drill After Action Report";
			UpdateDrillFields();
			UpdateObjectiveStatusFields();
			UpdateCcsScenarioFields(Model);
		}

	}

}
