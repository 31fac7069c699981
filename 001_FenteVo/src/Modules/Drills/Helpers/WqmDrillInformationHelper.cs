/*
 * Backs the WQM drill-information page by writing the chosen introduction method and termination
 * point into the model's WqmDrillDetail. It also keeps two flags for the view to bind to, raised
 * when the chosen item's Id is 13 or 20 respectively. The flags are first derived from the stored
 * ids in the constructor, and the selection commands update them afterwards. A TerminationAdded
 * event from the dispatcher merges newly added termination points from the service into the
 * model's list, and Dispose unregisters that handler.
 */
using System;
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
    public class WqmDrillInformationHelper : BaseViewHelper<IWqmDrillInformation, WqmDrillModel>
    {
        #region Class Members

        private bool isIntroductionMethodOther;
        private bool isTerminationPointOther;
        /// <summary>
        /// Used in this class only to refetch termination points after one is added.
        /// </summary>
        private IWqmDrillService service;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// The flags are computed from the stored ids, so a drill reopened with
        /// IntroductionMethodId 13 shows IsIntroductionMethodOther as true before any selection is
        /// made. A null id or any other id leaves the flag false.
        /// </summary>
        public WqmDrillInformationHelper(IWqmDrillInformation view, WqmDrillModel model, IWqmDrillService service)
            : base(view, model)
        {
            this.service = service;
            // The Add button opens the AddTerminationPoint view; its TerminationAdded brings the new
            // point here, then BackToDrillScenarios shows this step again. Removed in Dispose.
            AddTerminationPoint = new ActionCommand(p => EventDispatcher.DispatchEvent(new Event("AddTerminationPoint")));
            EventDispatcher.AddEventHandler("TerminationAdded", HandleTerminationAdded);
            // Initialize Commands
            SelectIntroductionMethod = new ActionCommand(HandleSelectIntroductionMethod);
            SelectTerminationPoint = new ActionCommand(HandleSelectTerminationPoint);

            // Update the rendered content based on particular data in the Model
            IsIntroductionMethodOther =
                model.WqmDrillDetail.IntroductionMethodId.HasValue &&
                    model.WqmDrillDetail.IntroductionMethodId.Value == 13;
            IsTerminationPointOther =
                model.WqmDrillDetail.TerminationPointId.HasValue && model.WqmDrillDetail.TerminationPointId == 20;
        }

        #endregion

        #region Commands

        public ICommand SelectIntroductionMethod { get; set; }
        public ICommand SelectTerminationPoint { get; set; }
        public ICommand AddTerminationPoint { get; set; }

        #endregion

        #region Event Handlers

        private void HandleSelectIntroductionMethod(Object parameter)
        {
            // A null parameter only turns the flag off; the model keeps whatever introduction
            // method it held before.
            if (null == parameter)
            {
                IsIntroductionMethodOther = false;
                return;
            }

            // Throws InvalidCastException if the command is bound to anything other than a
            // PritavikIntroductionMethod.
            var introductionMethod = (PritavikIntroductionMethod) parameter;
            // The model is updated before the flag, so anything reacting to the flag change
            // already sees the new selection.
            Model.WqmDrillDetail.IntroductionMethod = introductionMethod;

            if (13 == introductionMethod.Id)
                IsIntroductionMethodOther = true;
            else
                IsIntroductionMethodOther = false;
        }

        private void HandleSelectTerminationPoint(Object parameter)
        {
            if (null == parameter)
            {
                IsTerminationPointOther = false;
                return;
            }

            // Same cast rule as the introduction handler: any non-null parameter must be a
            // PritavikTerminationPoint.
            var terminationPoint = (PritavikTerminationPoint) parameter;
            Model.WqmDrillDetail.TerminationPoint = terminationPoint;

            if (20 == terminationPoint.Id)
                IsTerminationPointOther = true;
            else
                IsTerminationPointOther = false;
        }

        /// <summary>
        /// Points of this exercise type the list lacks are added from the service, so the selection stays.
        /// </summary>
        private void HandleTerminationAdded(Event e)
        {
            // Points are matched by Id. If the list holds ids 1 and 2 and the service returns 1, 2
            // and 7, only 7 is appended and the existing items are kept as they are. Each
            // candidate is checked against the list as it grows, so an id the service repeats is
            // added once.
            foreach (var point in service.GetTerminationPoints(ApplicationModel.ExerciseType).Where(x => !Model.TerminationPoints.Any(y => y.Id == x.Id)))
                Model.TerminationPoints.Add(point);
        }

        public override void Dispose()
        {
            // Unregisters the handler added in the constructor, so the subscription lasts only as
            // long as this helper.
            EventDispatcher.RemoveEventHandler("TerminationAdded", HandleTerminationAdded);
            base.Dispose();
        }

        #endregion

        #region Properties

        public bool IsIntroductionMethodOther
        {
            get { return isIntroductionMethodOther; }
            // Notifies on every set, even when the value is unchanged; the same holds for
            // IsTerminationPointOther.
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

        #endregion
    }
}
