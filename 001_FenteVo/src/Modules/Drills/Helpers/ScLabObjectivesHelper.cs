/*
 * Backs the lab objectives step with three commands and keeps Model.LabObjectives in sync with the
 * add form. The new-objective command only dispatches ScDrillAddLabObjective, which the drill
 * helper answers by showing the add form. When a ScDrillLabObjectiveAdded event comes back, the
 * objective it carries is appended to the model. The handler registered in the constructor is
 * removed in Dispose, before the base cleanup.
 */
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Helpers
{
    public class ScLabObjectivesHelper : BaseViewHelper<IScLabObjectives, ScDrillModel>
    {
        public ScLabObjectivesHelper(IScLabObjectives view, ScDrillModel model)
            : base(view, model)
        {
            NewLabObjective = new ActionCommand(HandleNewLabObjective);
            SelectObjective = new ActionCommand(HandleSelectObjective);
            ShowDescription = new ActionCommand(HandleShowDescription);

            EventDispatcher.AddEventHandler("ScDrillLabObjectiveAdded", HandleNewLabObjectiveAdded);
        }

        public void HandleNewLabObjective(object parameter)
        {
            var newEvent = new Event("ScDrillAddLabObjective");
            EventDispatcher.DispatchEvent(newEvent);
        }

        private void HandleSelectObjective(object parameter)
        {
            // The select and show-description commands both pass the objective to
            // View.SelectObjective. The cast throws if the parameter is of another type, and a
            // null parameter passes through as null.
            var labObjective = (PritavikScLabObjective)parameter;
            View.SelectObjective(labObjective);
        }

        private void HandleShowDescription(object parameter)
        {
            var labObjective = (PritavikScLabObjective)parameter;
            View.SelectObjective(labObjective);
        }
        
        private void HandleNewLabObjectiveAdded(Event e)
        {
            // An explicit cast. It throws if the attribute is missing or not a PritavikScLabObjective.
            var newLabObjective = (PritavikScLabObjective)e.Attributes["NewLabObjective"];
            Model.LabObjectives.Add(newLabObjective);
        }

        public ICommand NewLabObjective { get; set; }
        public ICommand SelectObjective { get; set; }
        public ICommand ShowDescription { get; set; }

        #region Dispose Methods
        public override void Dispose()
        {
            EventDispatcher.RemoveEventHandler("ScDrillLabObjectiveAdded", HandleNewLabObjectiveAdded);
            base.Dispose();
        }
        #endregion Dispose Methods
    }
}
