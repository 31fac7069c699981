using FenteVo.Modules.Drills.Documents.Shared;

namespace FenteVo.Modules.Drills.Ccs {

	/// <summary>
	/// Inject document built on the drill document base.
	/// </summary>
	public class CcsAutomaticInject : DrillDocumentHelper {

	}

}
