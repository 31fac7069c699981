/*
 * Backs the drill information step of a PHS drill. It tracks the chosen introduction method and
 * termination point, plus two flags that turn on for Ids 17 and 27. The selection commands write
 * the chosen object to Model.PhsDrillDetail and set the matching flag, and the constructor sets
 * both flags from the saved detail. New termination points come back through a dispatched
 * TerminationAdded event and are merged into Model.TerminationPoints; Dispose removes that
 * listener.
 */
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using System.Windows;

namespace FenteVo.Modules.Drills.Helpers
{
    public class PhsDrillInformationHelper : BaseViewHelper<IPhsDrillInformation, PhsDrillModel>
    {
        /// <summary>
        /// Backing fields for the two bound flags; each property setter notifies the view.
        /// </summary>
        private bool isIntroductionMethodOther;
        private bool isTerminationPointOther;
        /// <summary>
        /// Used only to reload termination points after one is added.
        /// </summary>
        private IPhsDrillService service;

        public ICommand SelectIntroductionMethod { get; set; }

        public ICommand SelectTerminationPoint { get; set; }
        public ICommand AddTerminationPoint { get; set; }

        public bool IsIntroductionMethodOther
        {
            get { return isIntroductionMethodOther; }

            set
            {
                isIntroductionMethodOther = value;
                NotifyPropertyChanged("IsIntroductionMethodOther");
            }
        }

        public bool IsTerminationPointOther
        {
            get { return isTerminationPointOther; }

            set
            {
                isTerminationPointOther = value;
                NotifyPropertyChanged("IsTerminationPointOther");
            }
        }

       

        public PhsDrillInformationHelper(IPhsDrillInformation view, 
            PhsDrillModel model, IPhsDrillService service)
            : base(view, model)
        {
            this.service = service;
            // The Add button opens the AddTerminationPoint view; its TerminationAdded brings the new
            // point here, then BackToDrillScenarios shows this step again. Removed in Dispose.
            AddTerminationPoint = new ActionCommand(p => EventDispatcher.DispatchEvent(new Event("AddTerminationPoint")));
            EventDispatcher.AddEventHandler("TerminationAdded", HandleTerminationAdded);
            SelectIntroductionMethod = new ActionCommand(HandleSelectIntroductionMethod);
            SelectTerminationPoint = new ActionCommand (HandleSelectTerminationPoint);
            
            // The constructor reads model.PhsDrillDetail directly, so it must already be set. A
            // null Id gives false, while a saved IntroductionMethodId of 17 starts with the flag
            // on.
            IsIntroductionMethodOther = model.PhsDrillDetail.IntroductionMethodId == 17 && model.PhsDrillDetail.IntroductionMethodId.HasValue;
            IsTerminationPointOther = model.PhsDrillDetail.TerminationPointId == 27 && model.PhsDrillDetail.TerminationPointId.HasValue;
            

        }

        /// <summary>
        /// A null parameter clears the flag but leaves the model's introduction method unchanged.
        /// </summary>
        private void HandleSelectIntroductionMethod(object parameter)
        {
            if (parameter != null)
            {
                // The parameter must be a PritavikIntroductionMethod; any other type throws on the
                // cast.
                PritavikIntroductionMethod introductionMethod = (PritavikIntroductionMethod) parameter;
                Model.PhsDrillDetail.IntroductionMethod = introductionMethod;
                // Any Id other than 17 clears the flag again.
                if (introductionMethod.Id == 17)
                    IsIntroductionMethodOther = true;
                else
                    IsIntroductionMethodOther = false;
            }
            else
            {
                IsIntroductionMethodOther = false;
            }
        }

        /// <summary>
        /// Same rule as the introduction method: null only clears the flag, and the parameter must
        /// be a PritavikTerminationPoint.
        /// </summary>
        private void HandleSelectTerminationPoint(object parameter)
        {
            if (parameter != null)
            {
                PritavikTerminationPoint terminationPoint = (PritavikTerminationPoint)parameter;
                Model.PhsDrillDetail.TerminationPoint = terminationPoint;
                // Any Id other than 27 clears IsTerminationPointOther.
                if (terminationPoint.Id == 27)
                    IsTerminationPointOther = true;
                else
                    IsTerminationPointOther = false;
            }
            else
            {
                IsTerminationPointOther = false;
            }
        }
       
        /// <summary>
        /// Points of this exercise type the list lacks are added from the service, so the selection stays.
        /// </summary>
        private void HandleTerminationAdded(Event e)
        {
            // Each call queries the service again for the current exercise type and compares by
            // Id; for example, a list holding 1 and 2 gains only 5 when the service returns 1, 2
            // and 5.
            foreach (var point in service.GetTerminationPoints(ApplicationModel.ExerciseType).Where(x => !Model.TerminationPoints.Any(y => y.Id == x.Id)))
                Model.TerminationPoints.Add(point);
        }

        /// <summary>
        /// Removes the TerminationAdded listener that the constructor added.
        /// </summary>
        public override void Dispose()
        {
            EventDispatcher.RemoveEventHandler("TerminationAdded", HandleTerminationAdded);
            base.Dispose();
        }

    }
}
