/*
 * A non-generic drill helper adding no members to its base.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Documents.Shared {

	public class DrillDocumentHelper : BaseGenerateDocumentHelper {

	}

}
