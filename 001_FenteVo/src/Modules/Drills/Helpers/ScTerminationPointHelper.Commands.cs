using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Helpers
{
	public partial class ScTerminationPointHelper : BaseViewHelper<IScTerminationPoint, ScDrillModel>
	{
		private IScDrillService service;
		public ICommand SelectTerminationPoint { get; set; }
		public ICommand AddTerminationPoint { get; set; }
		
		public ScTerminationPointHelper( IScTerminationPoint view, ScDrillModel model, IScDrillService service) : base( view, model)
		{
			this.service = service;
			// The Add button opens the AddTerminationPoint view; its TerminationAdded brings the new
			// point here, then BackToDrillScenarios shows this step again. Removed in Dispose.
			AddTerminationPoint = new ActionCommand(p => EventDispatcher.DispatchEvent(new Event("AddTerminationPoint")));
			EventDispatcher.AddEventHandler("TerminationAdded", HandleTerminationAdded);
			this.SelectTerminationPoint = new ActionCommand( this.HandleSelectTerminationPoint );
			
			// Restores the saved selection. FirstOrDefault gives null when no point matches, which
			// just hides the extra field.
			this.HandleSelectTerminationPoint( this.Model.TerminationPoints.FirstOrDefault( x => x.Id == model.ScDrillDetail.TerminationPointId ));
		}
		
		private void HandleSelectTerminationPoint( object parameter )
		{
			if ( parameter != null )
			{
				// The parameter must be a PritavikTerminationPoint, or this cast throws.
				var terminationPoint = (PritavikTerminationPoint)parameter;
				
				this.Model.ScDrillDetail.TerminationPointId = terminationPoint.Id;
				
				// Only the point with Id 10 shows the extra termination point input.
				if ( terminationPoint.Id == 10 )
				{
					this.View.ShowOtherTerminationPoint();
				}
				else
				{
					this.View.HideOtherTerminationPoint();
				}
			}
			else
			{
				this.View.HideOtherTerminationPoint();
			}
		}

		/// <summary>
		/// Points of this exercise type the list lacks are added from the service, so the selection stays.
		/// </summary>
		private void HandleTerminationAdded(Event e)
		{
			foreach (var point in service.GetTerminationPoints(ApplicationModel.ExerciseType).Where(x => !Model.TerminationPoints.Any(y => y.Id == x.Id)))
				Model.TerminationPoints.Add(point);
		}

		public override void Dispose()
		{
			EventDispatcher.RemoveEventHandler("TerminationAdded", HandleTerminationAdded);
			base.Dispose();
		}
	}
}
