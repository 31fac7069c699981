/*
 * Backs the ESM drill details step. It keeps IsTerminationPointOther in line with the chosen
 * termination point, where Id 5 shows the free-text field. It also adds termination points created
 * elsewhere to the model's list once a "TerminationAdded" event arrives. The event subscription
 * lasts from construction until Dispose.
 */
using System.Windows;
using System.Linq;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;
using FluentValidation;
using System.Windows.Input;


namespace FenteVo.Modules.Drills.Helpers
{
    public class EsmDrillInformationHelper : BaseViewHelper<IEsmDrillInformation, EsmDrillModel>
    {
        bool isIntroductionMethodOther;
        bool isTerminationPointOther;
        IEsmDrillService service;
        public ICommand SelectTerminationPoint { get; set; }
        public ICommand AddTerminationPoint { get; set; }

        public bool IsTerminationPointOther
        {
            get
            {
                return isTerminationPointOther;
            }
            set
            {
                isTerminationPointOther = value;
                NotifyPropertyChanged("IsTerminationPointOther");
            }
        }

        public EsmDrillInformationHelper(IEsmDrillInformation view, EsmDrillModel model, IEsmDrillService service) : base(view, model)
        {
            this.service = service;
            // The Add button opens the AddTerminationPoint view; its TerminationAdded brings the new
            // point here, then BackToDrillScenarios shows this step again. Removed in Dispose.
            AddTerminationPoint = new ActionCommand(p => EventDispatcher.DispatchEvent(new Event("AddTerminationPoint")));
            EventDispatcher.AddEventHandler("TerminationAdded", HandleTerminationAdded);
            SelectTerminationPoint = new ActionCommand(HandleSelectTerminationPoint);
            // This is true only when the stored Id equals 5; a null Id compares false, so the
            // second check never changes the result.
            IsTerminationPointOther = model.EsmDrillDetail.TerminationPointId == 5 && model.EsmDrillDetail.TerminationPointId != null;

        }

        private void HandleSelectTerminationPoint(object parameter)
        {
            if(parameter != null)
            {
                // The parameter must be a PritavikTerminationPoint; any other type throws
                // InvalidCastException.
                PritavikTerminationPoint sender = (PritavikTerminationPoint)parameter;
                // The whole point object is stored on the detail, not just its Id.
                Model.EsmDrillDetail.TerminationPoint = sender;
                if (sender.Id == 5)
                {
                    IsTerminationPointOther = true;
                }
                else
                {
                    IsTerminationPointOther = false;
                }
            }
            else
            {
                // A null selection hides the Other field but leaves the detail's TerminationPoint
                // unchanged.
                IsTerminationPointOther = false;
            }
        }

        /// <summary>
        /// Points of this exercise type the list lacks are added from the service, so the selection stays.
        /// </summary>
        private void HandleTerminationAdded(Event e)
        {
            // The Id comparison keeps duplicates out of the list. Points already listed are left
            // as they are, so existing bindings keep their objects.
            foreach (var point in service.GetTerminationPoints(ApplicationModel.ExerciseType).Where(x => !Model.TerminationPoints.Any(y => y.Id == x.Id)))
                Model.TerminationPoints.Add(point);
        }

        public override void Dispose()
        {
            // Unsubscribing stops the dispatcher from calling into this helper after its step is
            // gone.
            EventDispatcher.RemoveEventHandler("TerminationAdded", HandleTerminationAdded);
            base.Dispose();
        }

    }

}
