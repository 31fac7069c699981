using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.UI;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Helper for the <see cref="ScScopeObjectives"/> view.
    /// </summary>
    public class ScScopeObjectivesHelper : BaseViewHelper<IScScopeObjectives, ScTtxModel>
    {
        private IScTtxService service;

        // Commands
        public ICommand SelectScope { get; set; }
        public ICommand DisplayDescription { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScScopeObjectivesHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="model">The model.</param>
        /// <param name="service">The service.</param>
        public ScScopeObjectivesHelper(IScScopeObjectives view, ScTtxModel model, IScTtxService service)
            : base(view, model)
        {
            this.service = service;

            SelectScope = new ActionCommand(HandleSelectScope);
            DisplayDescription = new ActionCommand(HandleDisplayDescription);
            // Replays the stored scope. When ScopeId is already set, only the enabled state is
            // reapplied and the options are disabled, with no prompt or event. When it is null,
            // nothing happens.
            HandleSelectScope(Model.ScopeId);
        }

        /// <summary>
        /// Method to select the scope
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleSelectScope(object parameter)
        {
            if (parameter != null)
            {
                // The scope cannot be modified once it has been selected, 
                // inform the user and receives a confirmation before proceeding.
                if (Model.ScopeId == null)
                {
                    // The prompt is shown only while no scope has been stored, so it appears once
                    // per exercise.
                    var response = MessageBox.Show("Scope cannot be altered once it has been selected. Are you sure you want to proceed with the current selection?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (response == MessageBoxResult.No)
                    {
                        // Answering No returns before anything is stored, so the user can pick a
                        // scope again.
                        View.UncheckScopeOptions();
                        return;
                    }
                }

                // The parameter's text must be a whole number; otherwise int.Parse throws.
                int scopeId = int.Parse(parameter.ToString());
                Model.SetScScopesEnabledDisabled(scopeId);

                // the first time a new scope is selected its id and the respective 
                // scope model is set in the model, then a new event is sent to
                // notify that a new scope has been selected
                if (Model.ScopeId == null)
                {
                    // ScopeId is set inside the same block that checks for null, so the event
                    // below is sent at most once per model.
                    Model.ScopeId = scopeId;
                    Model.ScTtx.TtxScopeId = scopeId;
                    Model.TtxScope = service.GetScope(scopeId);
                    Event ev = new Event("TtxScScopeSelected");
                    ev.Attributes["TtxScopeId"] = scopeId;
                    // ScTtxHelper handles this event and rebuilds the scope-dependent steps.
                    EventDispatcher.DispatchEvent(ev);
                }

                // disable scope options
                View.DisableScopeOptions();
            }
        }

        /// <summary>
        /// Method to find scope description
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void HandleDisplayDescription(object parameter)
        {
            if (parameter != null)
            {
                int id = int.Parse(parameter.ToString());
                // First throws if no scope has this id.
                string description = Model.Scopes.First(x => x.Id == id).Description;
                View.DisplayScopeDescription((ScScope) id, description);
            }
        }
    }
}
