using FenteVo.Modules.Drills.Documents.Shared;

namespace FenteVo.Modules.Drills.Esm {

	/// <summary>
	/// Action report built on the drill document base.
	/// </summary>
	public class EsmActionReport : DrillDocumentHelper {

	}

}
