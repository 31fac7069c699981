using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;

namespace FenteVo.Source.Utilities {
	/// <summary>
	/// Common base for the drill document helpers.
	/// </summary>
	public class BaseGenerateDocumentHelper {

		public BaseGenerateDocumentHelper() { }

	}

}
