/*
 * Produces the PHS drill's exercise documents and opens them through the base DocumentHelper. Some
 * methods build a document from the drill data. They create a Phs document object, resolve an
 * output path from a single file name, let CreatePackage fill that path and then open it. Others
 * open a stored file located by folder segments such as Drills/Phs or Drills/Shared, and never
 * read the model. The methods that do read the model cast it to PhsDrillModel, so callers must
 * pass that subtype.
 */
namespace FenteVo.Modules.Drills.Helpers
{
	using FenteVo.Modules.Drills.Models;
	using FenteVo.Modules.Drills.Phs;
	using FenteVo.Source.Utilities;

	/// <summary>
	/// Contract that PrepareDocumentsHelper calls, one method per document button. Each method
	/// takes the current drill model, and an implementation chooses whether to use it.
	/// </summary>
	public interface IPrepareDocumentsDocumentHelper
	{
		void DisplayExercisePlan(DrillModel model);
		void DisplaySupervisorChecklist(DrillModel model);
		void DisplayScadaChecklist(DrillModel model);
		void DisplayUtilityChecklist(DrillModel model);
		void DisplayPoisonControlChecklist(DrillModel model);
		void DisplayPublicHealthPartnerChecklist(DrillModel model);
		void DisplayWUERMChecklist(DrillModel model);
		void DisplayWaterQualitySupervisorChecklist(DrillModel model);
		void DisplayAutomaticInjects(DrillModel model);
		void DisplayScadaInjects(DrillModel model);
		void DisplaySupervisorInjects(DrillModel model);
		void DisplayUtilityInjects(DrillModel model);
		void DisplayWaterQualitySupervisorInjects(DrillModel model);
		void DisplayPoisonControlInjects(DrillModel model);
		void DisplayPublicHealthPartnerInject(DrillModel model);
		void DisplayWUERMInjects(DrillModel model);
		void DisplayBlankInject(DrillModel model);
		void DisplayMasterInject(DrillModel model);
		void DisplayBriefingDocument(DrillModel model);

		void DisplayContactCenterChecklist(DrillModel model);
		void DisplayContactCenterInject(DrillModel model);
		void DisplayCsrChecklist(DrillModel model);
		void DisplayWaterQualityFieldTechChecklist(DrillModel model);
		void DisplayWaterQualityFieldTechInjects(DrillModel model);
	}

	public class PhsPrepareDocumentsDocumentHelper : DocumentHelper, IPrepareDocumentsDocumentHelper
	{
		public void DisplayExercisePlan(DrillModel model)
		{
			var document = new PhsExcercisePlan();
			var filePath = GetDocumentPath("PHS_ExercisePlan.docx");
			// The cast throws InvalidCastException when model is a DrillModel of another type. The
			// same path goes to CreatePackage and then to OpenDocument, so the package must be
			// built before it is opened.
			document.CreatePackage(filePath, (PhsDrillModel)model);
			OpenDocument(filePath);
		}

		public void DisplaySupervisorChecklist(DrillModel model)
		{
		}

		public void DisplayScadaChecklist(DrillModel model)
		{
		}

		public void DisplayUtilityChecklist(DrillModel model)
		{
			// Opens a stored checklist found by folder segments rather than generating one, so the
			// drill model plays no part here.
			var filePath = GetDocumentPath("Drills", "Phs", "PHS_DrillActivityChecklist.docx");
			OpenDocument(filePath);
		}

		public void DisplayPoisonControlChecklist(DrillModel model)
		{
			// The checklist classes take the model in their constructor. The plan, inject and
			// briefing classes instead receive it as the second argument of CreatePackage.
			var document = new PhsPoisonControlChecklist((PhsDrillModel)model);
			var filePath = GetDocumentPath("PHS_PoisonControlCenterChecklist.docx");
			document.CreatePackage(filePath);
			OpenDocument(filePath);
		}

		public void DisplayPublicHealthPartnerChecklist(DrillModel model)
		{
			var document = new PhsPublicHealthChecklist((PhsDrillModel)model);
			var filePath = GetDocumentPath("PHS_PublicHealthPartnerChecklist.docx");
			document.CreatePackage(filePath);
			OpenDocument(filePath);
		}

		public void DisplayPublicHealthPartnerInject(DrillModel model)
		{
			var filePath = GetDocumentPath("Drills", "Phs", "PHS_PublicHealthPartnerInject.docx");
			OpenDocument(filePath);
		}

		public void DisplayWUERMChecklist(DrillModel model)
		{
			var document = new PhsNorrelixManagerChecklist((PhsDrillModel)model);
			var filePath = GetDocumentPath("PHS_WUERMChecklist.docx");
			document.CreatePackage(filePath);
			OpenDocument(filePath);
		}

		public void DisplayWaterQualitySupervisorChecklist(DrillModel model)
		{
			var document = new PhsWqSupervisorChecklist((PhsDrillModel)model);
			var filePath = GetDocumentPath("PHS_WaterQualitySupervisorChecklist.docx");
			document.CreatePackage(filePath);
			OpenDocument(filePath);
		}

		public void DisplayAutomaticInjects(DrillModel model)
		{
			// Like the exercise plan and the briefing document, the automatic inject object is
			// built without the model and gets the cast model at CreatePackage.
			var document = new PhsAutomaticInject();
			var filePath = GetDocumentPath("PHS_AutomaticInjects.docx");
			document.CreatePackage(filePath, (PhsDrillModel)model);
			OpenDocument(filePath);
		}

		public void DisplayScadaInjects(DrillModel model)
		{
		}

		public void DisplaySupervisorInjects(DrillModel model)
		{
		}

		public void DisplayUtilityInjects(DrillModel model)
		{
		}

		public void DisplayWaterQualitySupervisorInjects(DrillModel model)
		{
			var filePath = GetDocumentPath("Drills", "Phs", "PHS_WaterQualitySupervisorInjects.docx");
			OpenDocument(filePath);
		}

		public void DisplayPoisonControlInjects(DrillModel model)
		{
			var filePath = GetDocumentPath("Drills", "Phs", "PHS_PoisonControlInject.docx");
			OpenDocument(filePath);
		}

		public void DisplayWUERMInjects(DrillModel model)
		{
			var filePath = GetDocumentPath("Drills", "Phs", "PHS_WuermInject.docx");
			OpenDocument(filePath);
		}

		public void DisplayBlankInject(DrillModel model)
		{
			// Blank and master injects come from the Drills/Shared folder rather than the PHS
			// folder.
			var filePath = GetDocumentPath("Drills", "Shared", "BlankInject.docx");
			OpenDocument(filePath);
		}

		public void DisplayMasterInject(DrillModel model)
		{
			var filePath = GetDocumentPath("Drills", "Shared", "MasterInject.xlsx");
			// The master inject is an .xlsx workbook, so it goes through OpenSpreadsheet instead
			// of OpenDocument.
			OpenSpreadsheet(filePath);
		}

		public void DisplayBriefingDocument(DrillModel model)
		{
			var document = new PhsBriefingDocument();
			var filePath = GetDocumentPath("PHS_BriefingDocument.docx");
			document.CreatePackage(filePath, (PhsDrillModel)model);
			OpenDocument(filePath);
		}

        public void DisplayContactCenterChecklist(DrillModel model)
        {
        }

        public void DisplayContactCenterInject(DrillModel model)
        {
        }

        public void DisplayCsrChecklist(DrillModel model)
        {
        }

        public void DisplayWaterQualityFieldTechChecklist(DrillModel model)
        {
        }

        public void DisplayWaterQualityFieldTechInjects(DrillModel model)
        {
        }
    }
}
