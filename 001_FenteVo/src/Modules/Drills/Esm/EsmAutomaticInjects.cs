/*
 * Fills the ESM automatic-injects document from the given model: title, drill fields and ESM
 * scenario fields, with no objective statuses.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Esm {

	public class EsmAutomaticInjects : DrillDocumentHelper<EsmDrillModel> {

		public EsmAutomaticInjects(EsmDrillModel model) : base(model) { }

		protected override void PopulateFields() {
			DocumentTitle = "ESM Drill Automatic Injects";
			UpdateDrillFields();
			UpdateEsmScenarioFields(Model);
		}

	}

}
