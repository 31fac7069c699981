/*
 * Backs the objectives step by keeping the shared SwModel and service and, during construction,
 * having the view apply defaults taken from the current ApplicationModel exercise.
 */
using System.Windows;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IdentifyObjectivesHelper : BaseViewHelper<IIdentifyObjectives, SwModel>
    {
        private ISwService service;

        public IdentifyObjectivesHelper(IIdentifyObjectives view, SwModel model, ISwService service)
            : base(view, model)
        {
            this.service = service;
            // Unlike the logistics step, only the exercise is passed here, not the exercise type.
            view.SetDefaults(ApplicationModel.Exercise);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
