using System.Windows;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;
using FluentValidation;
using System.Windows.Input;


namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// Drill details screen. The free-text field for the termination point shows only for Id 5.
    /// </summary>
    public class EsmDrillInformationHelper : BaseViewHelper<IEsmDrillInformation, EsmDrillModel>
    {
        bool isIntroductionMethodOther;
        bool isTerminationPointOther;
        public ICommand SelectTerminationPoint { get; set; }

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
            SelectTerminationPoint = new ActionCommand(HandleSelectTerminationPoint);
            // A null TerminationPointId gives false, so a drill without a termination point starts
            // with the field hidden.
            IsTerminationPointOther = model.EsmDrillDetail.TerminationPointId == 5 && model.EsmDrillDetail.TerminationPointId != null;

        }

        private void HandleSelectTerminationPoint(object parameter)
        {
            // A null parameter hides the field but leaves the model's TerminationPoint unchanged.
            if(parameter != null)
            {
                // The parameter must be a PritavikTerminationPoint; any other type throws
                // InvalidCastException.
                PritavikTerminationPoint sender = (PritavikTerminationPoint)parameter;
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
                IsTerminationPointOther = false;
            }
        }

    }

}
