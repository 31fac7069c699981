/*
 * Builds or locates the Word and Excel files for an SC drill's preparation step and opens them.
 * Each Display method either fills a generator class from the drill model, writes it to a path
 * from GetDocumentPath and then opens that path, or opens a stored file named by folder-and-name
 * parts without generating anything. Methods that read the model cast it to ScDrillModel, so
 * passing a plain DrillModel raises InvalidCastException. When the drill has the RP scope enabled,
 * the automatic-inject, IC-inject and OSC-inject methods pick an RP variant of the file.
 */
using FenteVo.Modules.Drills.Sc;

using FenteVo.Source.Utilities;

using FenteVo.Modules.Drills.Models;


namespace FenteVo.Modules.Drills.Helpers
{
	public class ScPrepareDocumentsDocumentHelper : DocumentHelper, IScPrepareDocumentsDocumentHelper
	{
		/// <summary>
		/// CreatePackage runs before OpenDocument so the generated file is written to path before
		/// it is opened. This generator takes the model together with the path, while the checklist
		/// generators below take it in their constructors and receive only the path.
		/// </summary>
		public void DisplayScExercisePlan(DrillModel model )
		{
			var document = new ScUtilityExercisePlan();
			var path = GetDocumentPath( "SC_ExercisePlan.docx" );
			
			document.CreatePackage( path, (ScDrillModel) model );
			
			OpenDocument( path );
		}
		
		public void DisplayLabExercisePlan (DrillModel model ) 
		{
			var document = new ScLabExercisePlan();
			var path = GetDocumentPath( "SC_LabExercisePlan.docx" );
			
			document.CreatePackage( path, (ScDrillModel) model );
			
			OpenDocument( path );
		}
		
		/// <summary>
		/// Opens a stored file named by folder parts with no generation step, so the model argument
		/// is not read.
		/// </summary>
		public void DisplayBlankChkList (DrillModel model ) 
		{
			var path = GetDocumentPath( "Drills", "Sc", "SC_BlankExerciseCheckList.docx" );
			
			OpenDocument( path );
		}
		
		public void DisplayLabSuperPersonnelChkList(DrillModel model )
		{
			var document = new ScLabSuperPersonnelChecklist((ScDrillModel) model );
			var path = GetDocumentPath("SC_LabSuperPersonnelCheckList.docx");
			
			document.CreatePackage(path);
			
			OpenDocument(path);

		}
		
		public void DisplayRpICChkList (DrillModel model )
		{
			var document = new ScIpRpChecklist((ScDrillModel) model);
			var path = GetDocumentPath("SC_RpIncidentCommanderCheckList.docx");
			
			document.CreatePackage(path);
			
			OpenDocument(path);
		}
		
		public void DisplayRpOSCChkList (DrillModel model )
		{
			var document = new ScOscRpChecklist((ScDrillModel) model);
			var path = GetDocumentPath("SC_RpOSCCheckList.docx");
			
			document.CreatePackage(path);
			
			OpenDocument(path);
		}
		
		public void DisplayRpSCTChkList (DrillModel model )
		{
			var document = new ScSctRpChecklist((ScDrillModel) model);
			var path = GetDocumentPath("SC_RpSCTCheckList.docx");
			
			document.CreatePackage(path);
			
			OpenDocument(path);
		}
		
		public void DisplayScICChkList (DrillModel model )
		{
			var document = new ScIcChecklist((ScDrillModel) model);
			var path = GetDocumentPath("SC_IncidentCommanderCheckList.docx");
			
			document.CreatePackage(path);
			
			OpenDocument(path);
		}
		
		public void DisplayScOSCChkList (DrillModel model )
		{
			var document = new ScOscChecklist((ScDrillModel) model);
			var path = GetDocumentPath("SC_OSCCheckList.docx");
			
			document.CreatePackage(path);
			
			OpenDocument(path);
		}
		
		public void DisplayScSCTChkList (DrillModel model )
		{
			var document = new ScSctChecklist((ScDrillModel) model);
			var path = GetDocumentPath("SC_ScSCTCheckList.docx");
			
			document.CreatePackage(path);
			
			OpenDocument(path);
		}

		/// <summary>
		/// Lab automatic injects have no RP variant and come from a stored file, unlike
		/// DisplayScOrRpAutomaticInjects, which generates one.
		/// </summary>
		public void DisplayLabAutomaticInjects(DrillModel model )
		{
			var path = GetDocumentPath( "Drills", "Sc", "SC_LabAnalysisDrillAutomaticInjects.docx" );
			
			OpenDocument( path );
		}
		
		/// <summary>
		/// The model is cast once into sc and used for both the flag check and generation. If
		/// IsRpScopeEnabled is true, the RP injects generator and file name are used; otherwise the
		/// standard ones are.
		/// </summary>
		public void DisplayScOrRpAutomaticInjects (DrillModel model )
		{
			var sc = (ScDrillModel) model;
			
			if(sc.IsRpScopeEnabled)
			{
				var document = new ScRpUtilitySiteCharDrillInjects();
				var path = GetDocumentPath( "SC_UtilityRPDrillAutomaticInjects.docx" );
			
				document.CreatePackage( path, sc);
			
				OpenDocument( path );
			}
			else
			{
				var document = new ScUtilitySiteCharDrillInjects();
				var path = GetDocumentPath( "SC_UtilityDrillAutomaticInjects.docx" );
			
				document.CreatePackage( path, sc);
			
				OpenDocument( path );
			}
		}
		
		/// <summary>
		/// Unlike the automatic injects, both IC inject variants are stored files, so the RP flag
		/// only chooses which one to open.
		/// </summary>
		public void DisplayScOrRpICInjects(DrillModel model )
		{
			var sc = (ScDrillModel) model;
			
			
			if(sc.IsRpScopeEnabled)
			{
				var path = GetDocumentPath( "Drills", "Sc", "SC_UtilityRPIncidentCommanderInjects.docx" );
			
				OpenDocument( path );
			}
			else
			{
				var path = GetDocumentPath( "Drills", "Sc", "SC_UtilityIncidentCommanderInjects.docx" );
			
				OpenDocument( path );
			}
		}

		public void DisplayScOrRpOSCInjects(DrillModel model )
		{
			var sc = (ScDrillModel) model;
			
			if(sc.IsRpScopeEnabled)
			{
				var document = new ScRpOperationSectionChiefInjects();
			var path = GetDocumentPath( "SC_RPOperationsSectionChiefInjects.docx" );
			
			document.CreatePackage( path, (ScDrillModel) model );
			
			OpenDocument( path );
			}
			else
			{
			var document = new ScOperationSectionChiefInjects();
			var path = GetDocumentPath( "SC_OperationSectionChiefInjects.docx" );
			
			document.CreatePackage( path, (ScDrillModel) model );
			
			OpenDocument( path );
			}
		}
		
		public void DisplayBlankInject(DrillModel model )
		{
			var path = GetDocumentPath( "Drills", "Shared", "BlankInject.docx" );
			
			OpenDocument( path );
		}

		/// <summary>
		/// The master inject is a spreadsheet, so it goes to OpenSpreadsheet instead of
		/// OpenDocument.
		/// </summary>
		public void DisplayMasterInject(DrillModel model )
		{
			var path = GetDocumentPath( "Drills", "Shared", "MasterInject.xlsx" );
			
			OpenSpreadsheet( path );
		}

		/// <summary>
		/// Like the exercise plans, briefing documents come in a utility and a lab variant, each
		/// with its own generator class and file name.
		/// </summary>
		public void DisplayScBriefingDocument (DrillModel model)
		{
			var document = new ScUtilityBriefingDocument();
			var path = GetDocumentPath( "SC_BriefingDocument.docx" );
			
			document.CreatePackage( path, (ScDrillModel) model );
			
			OpenDocument( path );
		}

		public void DisplayLabBriefingDocument( DrillModel model)
		{
			var document = new ScLabBriefingDocument();
			var path = GetDocumentPath( "SC_LabBriefingDocument.docx" );
			
			document.CreatePackage( path, (ScDrillModel) model );
			
			OpenDocument( path );
		}
	}
}
