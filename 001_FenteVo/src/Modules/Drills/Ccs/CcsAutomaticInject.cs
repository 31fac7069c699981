/*
 * Fills the CCS automatic-injects document with its title, drill fields and CCS scenario fields,
 * without objective statuses.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Ccs {

	public class CcsAutomaticInject : DrillDocumentHelper<CcsDrillModel> {

		protected override void PopulateFields() {
			DocumentTitle = "CCS Drill Automatic Injects";
			UpdateDrillFields();
			UpdateCcsScenarioFields(Model);
		}

	}

}
