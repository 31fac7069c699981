/*
 * Builds the CCS drill documents and opens them for the user, with one public method per document
 * kind. Most methods create a generator for that kind, write it with CreatePackage to a path from
 * GetDocumentPath, and only then open that path through the inherited OpenDocument, so the opened
 * file holds the current drill data. Methods whose path is built from folder segments open a
 * stored file without reading the model. Every generator receives the model cast to CcsDrillModel,
 * so a DrillModel of another drill type throws InvalidCastException at the cast.
 */
using FenteVo.Source.Utilities;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Ccs;


namespace FenteVo.Modules.Drills.Helpers
{
	public class CcsPrepareDocumentsDocumentHelper :
		DocumentHelper, IPrepareDocumentsDocumentHelper
	{
		/// <summary>
		/// The plan generator is built without arguments and receives the drill data in
		/// CreatePackage, whereas the checklist generators below take the model in their
		/// constructor and CreatePackage needs only the path.
		/// </summary>
		public void DisplayExercisePlan(DrillModel model)
		{
			var document = new CcsExcercisePlan();
			string path = this.GetDocumentPath("CCS_ExercisePlan.docx");
			document.CreatePackage(path, (CcsDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplaySupervisorChecklist(DrillModel model)
		{
			var document = new CcsSupervisorChecklist((CcsDrillModel)model);
			string path = this.GetDocumentPath("CCS_DistWorkSupervisorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayScadaChecklist(DrillModel model)
		{
			var document = new CcsScadaChecklist((CcsDrillModel)model);
			string path = this.GetDocumentPath("CCS_SCADAOperatorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayUtilityChecklist(DrillModel model)
		{
			// Opens the stored checklist from the Drills/Ccs folder unchanged. The model is not
			// read and no cast happens, so this call accepts a DrillModel of any type.
			string path = this.GetDocumentPath("Drills", "Ccs", "CCS_DrillActivityChecklist.docx");
			this.OpenDocument(path);
		}
		
		public void DisplayWaterQualitySupervisorChecklist(DrillModel model)
		{
			var document = new CcsWqChecklist((CcsDrillModel)model);
			string path = this.GetDocumentPath("CCS_WQSupervisorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayContactCenterChecklist(DrillModel model)
		{
			var document = new CcsContactChecklist((CcsDrillModel)model);
			string path = this.GetDocumentPath("CCS_ContactCenterSupervisorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayCsrChecklist(DrillModel model)
		{
			var document = new CcsCsrChecklist((CcsDrillModel)model);
			string path = this.GetDocumentPath("CCS_CSRChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayAutomaticInjects(DrillModel model)
		{
			var document = new CcsAutomaticInject();
			string path = this.GetDocumentPath("CCS_AutomaticInjects.docx");
			document.CreatePackage(path, (CcsDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplayScadaInjects(DrillModel model)
		{
			// SCADA injects are opened from a stored Drills/Ccs file rather than generated, as in
			// the ESM and WQM helpers.
			string path = this.GetDocumentPath("Drills", "Ccs", "CCS_SCADAOperatorInjects.docx");
			this.OpenDocument(path);
		}

		public void DisplaySupervisorInjects(DrillModel model)
		{
			var document = new CcsSupervisorInject();
			string path = this.GetDocumentPath("CCS_SupervisorInjects.docx");
			// Supervisor injects are generated from the model for CCS, while the ESM and WQM
			// helpers open stored files for them.
			document.CreatePackage(path, (CcsDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplayContactCenterInject(DrillModel model)
		{
			var document = new CcsContactCenterInject();
			string path = this.GetDocumentPath("CCS_ContactCenterSupervisorInject.docx");
			document.CreatePackage(path, (CcsDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplayUtilityInjects(DrillModel model)
		{
			// Uses the same generator type as DisplayWaterQualitySupervisorInjects, but writes to
			// its own file name, so the two calls produce separate files.
			var document = new CcsWqInject();
			string path = this.GetDocumentPath("CCS_UtilityInjects.docx");
			document.CreatePackage(path, (CcsDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplayBlankInject(DrillModel model)
		{
			// The blank inject is one shared file, opened from Drills/Shared without any drill
			// data.
			string path = this.GetDocumentPath("Drills", "Shared", "BlankInject.docx");
			this.OpenDocument(path);
		}

		public void DisplayMasterInject(DrillModel model)
		{
			// The master inject is a spreadsheet, so it is opened with OpenSpreadsheet rather than
			// OpenDocument. The ESM and WQM helpers use the same path.
			string path = this.GetDocumentPath("Drills", "Shared", "MasterInject.xlsx");
			this.OpenSpreadsheet(path);
		}

		public void DisplayBriefingDocument(DrillModel model)
		{
			var document = new CcsBriefingDocument();
			string path = this.GetDocumentPath("CCS_BriefingDocument.docx");
			document.CreatePackage(path, (CcsDrillModel)model);
			this.OpenDocument(path);
		}
		
		public void DisplayWaterQualitySupervisorInjects(DrillModel model)
		{
			var document = new CcsWqInject();
			string path = this.GetDocumentPath("CCS_WQSupervisorInjects.docx");
			document.CreatePackage(path, (CcsDrillModel)model);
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

		public void DisplayPoisonControlInjects(DrillModel model)
		{
		}

		public void DisplayPublicHealthPartnerInject(DrillModel model)
		{
		}

		public void DisplayWUERMInjects(DrillModel model)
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
