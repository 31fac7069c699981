/*
 * Builds and opens the WQM drill documents behind the shared document-preparation interface. Each
 * generated document is written with CreatePackage to a path from GetDocumentPath and only then
 * opened, so the opened file reflects the current WqmDrillModel. Generators differ in where they
 * take the model: the exercise plan, automatic injects and briefing receive it in CreatePackage,
 * and the checklists in their constructor. Inject documents for SCADA, supervisors and
 * water-quality staff are stored files from the Drills/Wqm folder opened without reading the
 * model. A model that is not a WqmDrillModel makes each generating call throw
 * InvalidCastException.
 */
using FenteVo.Source.Utilities;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Phs;


namespace FenteVo.Modules.Drills.Helpers
{
	public class WqmPrepareDocumentsDocumentHelper :
		DocumentHelper, IPrepareDocumentsDocumentHelper
	{		
		public void DisplayExercisePlan(DrillModel model)
		{		
			// Built without arguments; the drill data goes in through CreatePackage, as with the
			// CCS exercise plan.
			var document = new WqmExercisePlan();
			string path = this.GetDocumentPath("WQM_ExercisePlan.docx");
			document.CreatePackage(path, (WqmDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplaySupervisorChecklist(DrillModel model)
		{
			// Checklist generators take the cast model in their constructor, so the cast fails
			// when the generator is created, before any file is written.
			var document = new WqmWorkSupervisorChecklist((WqmDrillModel)model);
			string path = this.GetDocumentPath("WQM_DistributionWorkSupervisorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayScadaChecklist(DrillModel model)
		{
			var document = new WqmScadaChecklist((WqmDrillModel)model);
			string path = this.GetDocumentPath("WQM_SCADAOperatorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayUtilityChecklist(DrillModel model)
		{			
		}
		
		public void DisplayWaterQualitySupervisorChecklist(DrillModel model)
		{
			var document = new WqmWqSupervisorChecklist((WqmDrillModel)model);
			string path = this.GetDocumentPath("WQM_WaterQualitySupervisorChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}
		
		public void DisplayWaterQualityFieldTechChecklist(DrillModel model)
		{
			// The technician checklist is generated from the drill data, while the matching
			// technician injects further down are a stored file.
			var document = new WqmWqTechnicianChecklist((WqmDrillModel)model);
			string path = this.GetDocumentPath("WQM_WaterQualityFieldTechnicianChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayWUERMChecklist(DrillModel model)
		{
			// The WUERM checklist is produced by WqmNorrelixManagerChecklist.
			var document = new WqmNorrelixManagerChecklist((WqmDrillModel)model);
			string path = this.GetDocumentPath("WQM_WUERMChecklist.docx");
			document.CreatePackage(path);
			this.OpenDocument(path);
		}

		public void DisplayAutomaticInjects(DrillModel model)
		{
			var document = new WqmAutomaticInjects();
			string path = this.GetDocumentPath("WQM_AutomaticInjects.docx");
			document.CreatePackage(path, (WqmDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplayScadaInjects(DrillModel model)
		{
			// Fixed inject files come from the Drills/Wqm folder. The model argument is ignored
			// and no cast occurs, so these calls work for any DrillModel.
			string path = this.GetDocumentPath("Drills", "Wqm", "WQM_SCADAOperatorInjects.docx");
			this.OpenDocument(path);
		}

		public void DisplaySupervisorInjects(DrillModel model)
		{
			string path = this.GetDocumentPath("Drills", "Wqm", "WQM_DistributionWorkSupervisorInjects.docx");
			this.OpenDocument(path);
		}

		public void DisplayUtilityInjects(DrillModel model)
		{			
		}
		
		public void DisplayWaterQualitySupervisorInjects(DrillModel model)
		{
			// Water-quality supervisor injects are opened from a stored file, whereas the matching
			// checklist above is generated from the model.
			string path = this.GetDocumentPath("Drills", "Wqm", "WQM_WaterQualitySupervisorInjects.docx");
			this.OpenDocument(path);
		}
		
		public void DisplayWaterQualityFieldTechInjects(DrillModel model)
		{
			string path = this.GetDocumentPath("Drills", "Wqm", "WQM_WaterQualityFieldTechInjects.docx");
			this.OpenDocument(path);
		}

		public void DisplayBlankInject(DrillModel model)
		{
			string path = this.GetDocumentPath("Drills", "Shared", "BlankInject.docx");
			this.OpenDocument(path);
		}

		public void DisplayMasterInject(DrillModel model)
		{
			// The master inject is a spreadsheet and is opened with OpenSpreadsheet. Its path is
			// shared with the CCS and ESM helpers.
			string path = this.GetDocumentPath("Drills", "Shared", "MasterInject.xlsx");
			this.OpenSpreadsheet(path);
		}

		public void DisplayBriefingDocument(DrillModel model)
		{
			// Built without arguments; the drill data goes in through CreatePackage, as for the
			// exercise plan and automatic injects.
			var document = new WqmBriefingDocument();
			string path = this.GetDocumentPath("WQM_BriefingDocument.docx");
			document.CreatePackage(path, (WqmDrillModel)model);
			this.OpenDocument(path);
		}

		public void DisplayPoisonControlChecklist(DrillModel model)
		{
		}

		public void DisplayPublicHealthPartnerChecklist(DrillModel model)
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
	}
}
