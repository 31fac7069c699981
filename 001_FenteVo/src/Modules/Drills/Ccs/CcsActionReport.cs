using FenteVo.Modules.Drills.Documents.Shared;

namespace FenteVo.Modules.Drills.Ccs {

	/// <summary>
	/// Action report built on the drill document base.
	/// </summary>
	class CcsActionReport : DrillDocumentHelper {

	}

}
