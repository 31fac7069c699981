/*
 * Drives the consequence-management view from the shared FfsModel. The constructor wires two
 * commands, then applies the model's current response-partner selection and checked objectives, so
 * the view starts with the matching optional parts shown. Selecting response partners shows an
 * extra response-type area when the partner with Id 3 is among them. Adding a laboratory validates
 * the model's pending entry, then either appends it to the selected list or shows the validation
 * errors popup.
 */
using System.Collections.Generic;
using System.Windows.Input;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using System.Linq;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class ConsequenceManagementHelper : BaseViewHelper<Views.IConsequenceManagement, FfsModel>
    {
        IFfsService service;

        public ConsequenceManagementHelper(Views.IConsequenceManagement view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;
            SelectResponsePartners = new ActionCommand(HandleSelectResponsePartners);
            AddLaboratory = new ActionCommand(HandleAddLaboratory);
            // Runs once with the model's stored selection so the other-response area matches it
            // before any user action; a null selection hides the area.
            HandleSelectResponsePartners(model.SelectedResponsePartners);
            ShowHideSections();
        }

        private void HandleSelectResponsePartners(object parameter)
        {
            if (parameter != null)
            {
                var other = false;
                // The parameter must be an IEnumerable of PritavikResponsePartner; any other type fails
                // this cast.
                var list = (IEnumerable<PritavikResponsePartner>)parameter;
                // The area is shown as soon as one partner with Id 3 is found; an empty list
                // leaves other false and hides it.
                foreach (var l in list)
                {
                    if (l.Id == 3)
                    {
                        other = true;
                        break; 
                    }
                }
                if (other)
                {
                    View.ShowOtherResponseType();
                }
                else
                {
                    View.HideOtherResponseType();
                }
            }
            else
            {
                View.HideOtherResponseType();
            }
        }
 
        public ICommand SelectResponsePartners { set; get; }
         
        #region AddLaboratory
        public void HandleAddLaboratory(object parameter)
        {
            // Earlier errors are cleared first, so HasErrors below reflects only this entry's
            // validation.
            Model.ClearErrors();
            FfsLaboratoryValidator val = new FfsLaboratoryValidator();
            Model.Validate<PritavikFfsLaboratory>(val, Model.NewLaboratory);
            if (!Model.HasErrors)
            {
                Model.SelectedLaboratories.Add(Model.NewLaboratory);
                // A fresh object replaces the one just added, so the next entry is not written
                // into the laboratory already in the list.
                Model.NewLaboratory = new PritavikFfsLaboratory();
            }
            else
            {
                ValidationErrors valView = new ValidationErrors(Model);
                valView.DisplayPopup();
            }
        }

        public ICommand AddLaboratory { set; get; }

        #endregion

        private void ShowHideSections()
        {
            // An objective counts only when it is checked and has one of two Ids per section: 117
            // or 169 for the policy flag, 118 or 170 for the management flag.
            PritavikObjective policyObjective = Model.Objectives.FirstOrDefault(x => x.IsChecked && (x.Id == 117 || x.Id == 169));
            PritavikObjective managementObjective = Model.Objectives.FirstOrDefault(x => x.IsChecked && (x.Id == 118 || x.Id == 170));

            // Only the first and last flags come from the objectives; the three middle sections
            // are always passed false here.
            View.ShowSections(policyObjective != null, false, false, false, managementObjective != null);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
