/*
 * Builds and opens the ESM drill documents behind the shared document-preparation interface.
 * Generated documents follow one order: construct the generator with the model cast to
 * EsmDrillModel, call CreatePackage on a path from GetDocumentPath, then open that path, so the
 * viewer sees the file just written. The SCADA and supervisor injects, the blank inject and the
 * master inject are stored files opened straight from their folders without reading the model. A
 * model of another drill type makes each generating method throw InvalidCastException at the cast.
 */
using FenteVo.Source.Utilities;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Esm;


namespace FenteVo.Modules.Drills.Helpers
{
	public class EsmPrepareDocumentsDocumentHelper :
		DocumentHelper, IPrepareDocumentsDocumentHelper
	{
		public void DisplayExercisePlan(DrillModel model)
		{
			// Unlike the CCS plan, this generator takes the model in its constructor, so
			// CreatePackage is given only the path.
			var document = new EsmExercisePlan((EsmDrillModel)model);
			string path = this.GetDocumentPath("ESM_ExercisePlan.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplaySupervisorChecklist(DrillModel model)
		{
			var document = new EsmSupervisorChecklist((EsmDrillModel)model);
			string path = this.GetDocumentPath("ESM_DistributionWorkSupervisorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayScadaChecklist(DrillModel model)
		{
			var document = new EsmScadaChecklist((EsmDrillModel)model);
			string path = this.GetDocumentPath("ESM_SCADAOperatorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayUtilityChecklist(DrillModel model)
		{
			// CCS opens a stored file for this checklist, but ESM generates it from the drill
			// data.
			var document = new EsmUtilityChecklist((EsmDrillModel)model);
			string path = this.GetDocumentPath("ESM_UtilitySecurityPersonnelChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayAutomaticInjects(DrillModel model)
		{
			var document = new EsmAutomaticInjects((EsmDrillModel)model);
			string path = this.GetDocumentPath("ESM_AutomaticInjects.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayScadaInjects(DrillModel model)
		{
			// Opened unchanged from the Drills/Esm folder. The model argument is ignored, so no
			// cast can fail here.
			string path = this.GetDocumentPath("Drills", "Esm", "ESM_SCADAOperatorInjects.docx");
			this.OpenDocument(path);
		}

		public void DisplaySupervisorInjects(DrillModel model)
		{
			// Supervisor injects are a stored ESM file here, whereas the CCS helper generates
			// them.
			string path = this.GetDocumentPath("Drills", "Esm", "ESM_DistributionWorkSupervisorInjects.docx");
			this.OpenDocument(path);
		}

		public void DisplayUtilityInjects(DrillModel model)
		{
			var document = new EsmUtilityInjects((EsmDrillModel)model);
			string path = this.GetDocumentPath("ESM_UtilityInjects.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayBlankInject(DrillModel model)
		{
			string path = this.GetDocumentPath("Drills", "Shared", "BlankInject.docx");
			this.OpenDocument(path);
		}

		public void DisplayMasterInject(DrillModel model)
		{
			// Opened as a spreadsheet from the shared folder, the same file that the CCS and WQM
			// helpers open.
			string path = this.GetDocumentPath("Drills", "Shared", "MasterInject.xlsx");
			this.OpenSpreadsheet(path);
		}

		public void DisplayBriefingDocument(DrillModel model)
		{
			// The briefing generator is the one ESM generator that receives the model in
			// CreatePackage as well as in its constructor.
			var document = new EsmBriefingDocument((EsmDrillModel)model);
			string path = this.GetDocumentPath("ESM_BriefingDocument.docx");
			document.CreatePackage(path, (EsmDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplayPoisonControlChecklist(DrillModel model)
		{
		}

		public void DisplayPublicHealthPartnerChecklist(DrillModel model)
		{
		}

		public void DisplayWUERMChecklist(DrillModel model)
		{
		}

		public void DisplayWaterQualitySupervisorChecklist(DrillModel model)
		{
		}

		public void DisplayWaterQualitySupervisorInjects(DrillModel model)
		{
		}

		public void DisplayPoisonControlInjects(DrillModel model)
		{
		}

		public void DisplayPublicHealthPartnerInject(DrillModel model)
		{
		}

		public void DisplayWUERMInjects(DrillModel model)
		{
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
