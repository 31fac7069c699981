/*
 * Backs the response-procedures step of an exercise: the view is filled from
 * ApplicationModel.Exercise at construction, and ModifyResponsePlan asks the user to confirm
 * saving before moving on.
 */
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Helpers
{
    public class IdentifyResponseProceduresHelper : BaseViewHelper<IIdentifyResponseProcedures, BaseExerciseModel>
    {
        public IdentifyResponseProceduresHelper(IIdentifyResponseProcedures view, BaseExerciseModel model)
            : base(view, model)
        {
            Model = model;
            View.SetDefaults(ApplicationModel.Exercise);
            ModifyResponsePlan = new ActionCommand(HandleModifyResponsePlan);
        }

        private void HandleModifyResponsePlan(object param)
        {
            // Only OK dispatches ToUtilityResponseProccedures; this method saves nothing itself,
            // and Cancel leaves the screen unchanged.
            MessageBoxResult result = MessageBox.Show("The exercise will need to be saved to proceed. Save and Continue?", "Question", MessageBoxButton.OKCancel,MessageBoxImage.Question);
            if (result == MessageBoxResult.OK)
            {
                Event evt = new Event("ToUtilityResponseProccedures");
                EventDispatcher.DispatchEvent(evt);
            }
        }

        public ICommand ModifyResponsePlan { get; set; }
    }
}
