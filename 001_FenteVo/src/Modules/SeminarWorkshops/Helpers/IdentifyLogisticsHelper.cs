/*
 * Backs the workshop logistics step: it exposes two commands that copy the pending speaker or
 * facilitator on the shared SwModel into a list, and it prepares the model before the view shows
 * it. Construction gives a missing start or end time a value and then has the view apply defaults
 * from ApplicationModel. Each add command checks that a first and last name are present; if either
 * is missing it shows a message box and leaves the lists unchanged.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IdentifyLogisticsHelper : BaseViewHelper<IIdentifyLogistics, SwModel>
    {
        private ISwService service;

        public ICommand AddSpeaker { get; set; }
        public ICommand AddFacilitator { get; set; }

        public IdentifyLogisticsHelper(IIdentifyLogistics view, SwModel model, ISwService service)
            : base(view, model)
        {
            this.service = service;

            AddSpeaker = new ActionCommand(HandleAddSpeaker);
            AddFacilitator = new ActionCommand(HandleAddFacilitator);

            // A null start or end time becomes DateTime.Today, which is midnight of the current
            // date, so the view always opens with a concrete date.
            if (model.Sw.SwStartTime == null)
            {
                model.Sw.SwStartTime = DateTime.Today;
            }

            if (model.Sw.SwEndTime == null)
            {
                model.Sw.SwEndTime = DateTime.Today;
            }

            view.SetDefaults(ApplicationModel.Exercise, ApplicationModel.ExerciseType);
        }

        private void HandleAddFacilitator(object parameter)
        {
            // Null, empty first name and empty last name are all rejected; a name made only of
            // spaces still passes this check.
            if (Model.NewFacilitator != null && !string.IsNullOrEmpty(Model.NewFacilitator.FirstName) && !string.IsNullOrEmpty(Model.NewFacilitator.LastName))
            {
                Model.NewFacilitators.Add(Model.NewFacilitator);
                // A fresh object replaces the pending entry, so later typing in the form does not
                // change the facilitator just added.
                Model.NewFacilitator = new PritavikSwFacilitator();
            }
            else
            {
                MessageBox.Show("Please enter First Name and Last Name of Facilitator to add!");
            }
        }

        private void HandleAddSpeaker(object parameter)
        {
            if (Model.NewSpeaker != null && !string.IsNullOrEmpty(Model.NewSpeaker.FirstName) && !string.IsNullOrEmpty(Model.NewSpeaker.LastName))
            {
                // Speakers go into Model.Speakers, whereas facilitators go into
                // Model.NewFacilitators.
                Model.Speakers.Add(Model.NewSpeaker);
                Model.NewSpeaker = new PritavikSwSpeaker();
            }
            else
            {
                MessageBox.Show("Please enter First Name and Last Name of Speaker to add!");
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
