using System;
using System.Windows.Input;

using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
	/// <summary>
	/// Contains Operational Strategy specific business logic for identifying objectives.
	/// </summary>
	public class OsIdentifyObjectivesHelper : BaseViewHelper<IOsIdentifyObjectives, SwModel>
    {
        /// <summary>
        /// Kept from the constructor but not used by the handlers below.
        /// </summary>
        private ISwService service;

		/// <summary>
		/// Initializes a new instance of the <see cref="OsIdentifyObjectivesHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
        /// <param name="model">A reference to the model.</param>
        /// <param name="service">A reference to the service.</param>
		public OsIdentifyObjectivesHelper(IOsIdentifyObjectives view, SwModel model, ISwService service)
            : base(view, model)
        {
            // The commands are created before the view is touched, so they exist when the view is
            // first given defaults.
            this.service = service;
            SelectObjective = new ActionCommand(new Action<object>(HandleSelectObjective));
            ShowDescription = new ActionCommand(new Action<object>(HandleShowDescription));
			// Defaults come first and the saved objective is selected afterwards. With this order,
			// the model's objective wins over whatever SetDefaults selects.
			view.SetDefaults(ApplicationModel.Exercise);
            // A new exercise has no objective yet. The view then keeps the selection SetDefaults
            // left.
            if (model.Objective != null)
            {
                view.SelectObjective(model.Objective);
            }
		}

        /// <summary>
		/// Handles when an objective is selected.
		/// </summary>
		/// <param name="parameter">The objective that was selected.</param>
		private void HandleSelectObjective(object parameter)
        {
            // A null parameter is ignored. Any other type than PritavikObjective makes the cast
            // throw InvalidCastException.
            if (parameter != null)
            {
                PritavikObjective selectedObjective = (PritavikObjective)parameter;
                if (selectedObjective.IsChecked)
                {
                    // The id and description are written together, so any earlier alternate
                    // objective text is overwritten by the chosen objective's description.
                    Model.Sw.ObjectiveId = selectedObjective.Id;
                    View.SelectObjective(selectedObjective);
                    Model.Sw.AlternateObjective = selectedObjective.Description;
                }
                else
                {
                    // Unchecking clears only the view's selection. Model.Sw keeps the last
                    // ObjectiveId and AlternateObjective.
                    View.SelectObjective(null);
                }
            }
        }

        /// <summary>
        /// Handles showing the description of an objective.
        /// </summary>
        /// <param name="parameter">The objective whose description to show.</param>
        private void HandleShowDescription(object parameter)
        {
            if (parameter != null)
            {
                // Only the view changes here. Browsing a description never alters the objective
                // stored in the model.
                PritavikObjective selectedObjective = (PritavikObjective)parameter;
                View.SelectObjective(selectedObjective);
            }
        }

        /// <summary>
        /// Adds nothing to the base disposal. The service reference is not released here.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose(); 
        }

        #region Commands

        /// <summary>
        /// Both commands are created once in the constructor. Their parameter is expected to be a
        /// PritavikObjective.
        /// </summary>
        public ICommand SelectObjective { get; set; }
        public ICommand ShowDescription { get; set; }
        
        #endregion
     }
}
