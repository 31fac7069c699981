namespace FenteVo.Modules.Drills.Documents.Shared {

	/// <summary>
	/// Review document built on the drill document base.
	/// </summary>
	class CcsReviewDocument : DrillDocumentHelper {

	}

}
