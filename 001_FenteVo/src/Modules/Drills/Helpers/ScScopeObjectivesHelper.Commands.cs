/*
 * Handles scope choice for an SC drill. The user must confirm the first pick; the chosen scope is
 * then stored with its scope record and announced by a ScDrillScopeSelected event, and after that
 * the options are disabled. The constructor replays any saved scope id through the same handler,
 * which skips both the prompt and the event.
 */
using System;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.UI;
using System.Windows;
using System.Linq;

namespace FenteVo.Modules.Drills.Helpers
{
	public partial class ScScopeObjectivesHelper : BaseViewHelper<IScScopeObjectives, ScDrillModel>
	{
		private IScDrillService service;
		
		public ScScopeObjectivesHelper( IScScopeObjectives view, ScDrillModel model, IScDrillService service ) : base( view, model  )
		{
			this.service = service;
			
			this.SelectScope = new ActionCommand( HandleSelectScope );
			this.DisplayDescription = new ActionCommand( HandleDisplayDescription );
			// A null ScScopeId boxes to null, so a new drill leaves the options untouched. A saved
			// id of 3 would only set the enabled scopes and disable the options.
			HandleSelectScope(Model.ScDrillDetail.ScScopeId);
		}
		
		private void HandleSelectScope( object parameter )
		{
			if(parameter !=null)
			{
				if(!Model.ScDrillDetail.ScScopeId.HasValue)
				{
				var result = MessageBox.Show("Scope cannot be altered once it has been selected. Are you sure you want to proceed with the current selection?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Question);
					if (result == MessageBoxResult.No)
					{
						this.View.UncheckScopeOptions();
						return;
					}
				}
				// Parse throws FormatException if the parameter is not numeric text.
				var id = Int32.Parse(parameter.ToString());

				this.Model.SetScScopesEnabledDisabled( id );
				
				if(!Model.ScDrillDetail.ScScopeId.HasValue)
				{
				Model.ScDrillDetail.ScScopeId = id;
				Model.ScDrillDetail.ScScope = this.service.GetScope(id);
				
				var scopeEvent = new Event( "ScDrillScopeSelected" );
				scopeEvent.Attributes[ "ScScopeId" ] = id;
				
				EventDispatcher.DispatchEvent(scopeEvent);
				}
				this.View.DisableScopeOptions();
			
			}
		}

		private void HandleDisplayDescription( object parameter )
		{
			if(parameter != null)	
			{
				var id = Int32.Parse(parameter.ToString());
				// First throws if no scope in Model.Scopes has this id.
				string desc = Model.Scopes.First(x=>x.Id==id).Description;
				this.View.DisplayScopeDescription( ( ScScope)id, desc);
			}

		}

		public ICommand SelectScope { get; set;}
		public ICommand DisplayDescription { get;set;}
	}
}
