/*
 * Backs the SC document preparation view with one command per document button, and each command
 * forwards the drill model given to the constructor to the document helper that builds or opens
 * the file. The constructor wraps every handler in a BusyActionCommand and stores it in the
 * matching ICommand property exposed to the view. The command parameter is ignored because each
 * handler always passes Model. Since the document helper is injected through its interface, this
 * class decides only which Display method a button reaches and contains no file handling of its
 * own.
 */
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Helpers
{
	public class ScPrepareDocumentsHelper : BaseViewHelper<IScPrepareDocuments, ScDrillModel>
	{
		/// <summary>
		/// Set once in the constructor and used by every handler; all document creation and opening
		/// goes through it.
		/// </summary>
		private IScPrepareDocumentsDocumentHelper docHelper;
		
		/// <summary>
		/// Property and handler names do not always match. For example, ScLabExPlanClicked runs
		/// HandleLabExPlanClicked, and the ScOrRp commands reach helper methods that choose the RP
		/// or standard file from the model.
		/// </summary>
		public ScPrepareDocumentsHelper( IScPrepareDocuments view, IScPrepareDocumentsDocumentHelper docHelper, ScDrillModel model ) : base( view, model )
		{
			this.docHelper = docHelper;
			
			// All eighteen handlers are wrapped the same way, so every document button uses the
			// same command type.
			ScExPlanClicked = new BusyActionCommand( HandleScExPlanClicked );
			ScLabExPlanClicked = new BusyActionCommand( HandleLabExPlanClicked );
			BlankChkListClicked = new BusyActionCommand ( HandleBlankChkListClicked );
			LabSuperPersonnelChkListClicked = new BusyActionCommand( HandleLabSuperPersonnelChkListClicked );
			RpIcChkListClicked = new BusyActionCommand ( HandleRpIcChkListClicked );
			RpSctChkListClicked = new BusyActionCommand ( HandleRpSctChkListClicked );
			RpOscChkListClicked = new BusyActionCommand( HandleRpOscChkListClicked );
			ScIcChkListClicked = new BusyActionCommand ( HandleScIcChkListClicked );
			ScOscChkListClicked = new BusyActionCommand ( HandleScOscChkListClicked );
			ScSctChkListClicked = new BusyActionCommand ( HandleScSctChkListClicked );
			LabAutomaticInjectClicked = new BusyActionCommand ( HandleLabAutomaticInjectClicked );
			ScOrRpAutomaticInjectClicked = new BusyActionCommand ( HandleScOrRpAutomaticInjectClicked );
			ScOrRpOscInjectClicked = new BusyActionCommand ( HandleScOrRpOscInjectClicked );
			ScOrRpIcInjectClicked = new BusyActionCommand ( HandleScOrRpIcInjectClicked );
			BlankInjectClicked = new BusyActionCommand ( HandleBlankInjectClicked );
			MasterInjectClicked = new BusyActionCommand( HandleMasterInjectClicked );
			ScBriefingDocumentClicked = new BusyActionCommand( HandleScBriefingDocumentClicked );
			LabBriefingDocumentClicked = new BusyActionCommand (HandleLabBriefingDocumentClicked );
		}
		
		public void HandleScExPlanClicked( object parameter )
		{
			this.docHelper.DisplayScExercisePlan( Model );
		}

		public void HandleLabExPlanClicked( object parameter )
		{
			this.docHelper.DisplayLabExercisePlan( Model );
		}

		public void HandleBlankChkListClicked( object parameter )
		{
			this.docHelper.DisplayBlankChkList( Model );
		}

		public void HandleLabSuperPersonnelChkListClicked( object parameter )
		{
			this.docHelper.DisplayLabSuperPersonnelChkList( Model );
		}

		public void HandleRpIcChkListClicked( object parameter )
		{
			this.docHelper.DisplayRpICChkList( Model );
		}
		

		public void HandleRpSctChkListClicked( object parameter )
		{
			this.docHelper.DisplayRpSCTChkList( Model );
		}

		public void HandleRpOscChkListClicked( object parameter )
		{
			this.docHelper.DisplayRpOSCChkList( Model );
		}

		public void HandleScIcChkListClicked( object parameter )
		{
			this.docHelper.DisplayScICChkList( Model );
		}

		public void HandleScSctChkListClicked( object parameter )
		{
			this.docHelper.DisplayScSCTChkList( Model );
		}

		public void HandleScOscChkListClicked( object parameter )
		{
			this.docHelper.DisplayScOSCChkList( Model );
		}
		
		public void HandleLabAutomaticInjectClicked( object parameter )
		{
			this.docHelper.DisplayLabAutomaticInjects( Model );
		}
		
		/// <summary>
		/// The choice between the RP and standard file is made inside the document helper from
		/// IsRpScopeEnabled, not here, so one button serves both scopes.
		/// </summary>
		public void HandleScOrRpAutomaticInjectClicked( object parameter )
		{
			this.docHelper.DisplayScOrRpAutomaticInjects( Model );
		}

		public void HandleScOrRpOscInjectClicked( object parameter )
		{
			this.docHelper.DisplayScOrRpOSCInjects( Model );
		}

		public void HandleScOrRpIcInjectClicked( object parameter )
		{
			this.docHelper.DisplayScOrRpICInjects ( Model );
		}

		public void HandleBlankInjectClicked( object parameter )
		{
			this.docHelper.DisplayBlankInject( Model );
		}

		/// <summary>
		/// The document helper opens a fixed shared spreadsheet for this and does not read the
		/// model it is given.
		/// </summary>
		public void HandleMasterInjectClicked( object parameter )
		{
			this.docHelper.DisplayMasterInject( Model );
		}
		
		public void HandleScBriefingDocumentClicked( object parameter )
		{
			this.docHelper.DisplayScBriefingDocument( Model );
		}
		
		public void HandleLabBriefingDocumentClicked( object parameter )
		{
			this.docHelper.DisplayLabBriefingDocument( Model );
		}
		
		/// <summary>
		/// The commands are grouped by document family: exercise plans, checklists split by lab, RP
		/// and SC roles, inject documents, and then briefings.
		/// </summary>
		public ICommand ScExPlanClicked { get; set; }
		public ICommand ScLabExPlanClicked { get; set; }
		
		public ICommand BlankChkListClicked { get; set; }
		public ICommand LabSuperPersonnelChkListClicked { get; set; }
		
		public ICommand RpBlankChkListClicked { get; set;}
		public ICommand RpIcChkListClicked  { get; set;}
		public ICommand RpOscChkListClicked { get; set; }
		public ICommand RpSctChkListClicked { get; set; }
		
		public ICommand ScBlankChkListClicked { get; set;}
		public ICommand ScIcChkListClicked { get; set; }
		public ICommand ScOscChkListClicked { get; set; }
		public ICommand ScSctChkListClicked { get; set; }
		
		public ICommand LabAutomaticInjectClicked { get; set; }
		public ICommand ScOrRpAutomaticInjectClicked { get; set; }
		public ICommand ScOrRpIcInjectClicked { get; set; }
		public ICommand ScOrRpOscInjectClicked { get; set; }
		
		public ICommand BlankInjectClicked { get; set; }
		public ICommand MasterInjectClicked { get; set; }
		
		public ICommand ScBriefingDocumentClicked { get; set; }
		public ICommand LabBriefingDocumentClicked { get; set; }

	}
}
