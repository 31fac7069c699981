/*
 * Backs the conduct step for any seminar or workshop type. The view's checklist button is bound to
 * a command, and that command asks the injected document helper to open the checklist for that
 * type.
 */
using System.Windows.Input;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class ConductSwChecklistHelper : BaseViewHelper<IConductSwChecklist, SwModel>
    {
        private IConductSwChecklistDocumentHelper docHelper;

        public ConductSwChecklistHelper(IConductSwChecklist view, IConductSwChecklistDocumentHelper docHelper, SwModel model)
            : base(view, model)
        {
            this.docHelper = docHelper;

            // Wraps HandleChecklistClicked in a BusyActionCommand, then seeds the view from the
            // current exercise held in ApplicationModel.
            ChecklistClicked = new BusyActionCommand(HandleChecklistClicked);
            View.SetDefaults(ApplicationModel.Exercise);
        }

        public ICommand ChecklistClicked
        { get; set; }

        public void HandleChecklistClicked(object parameter)
        {
            // The command parameter is ignored. The helper is used exactly as it was stored, so a
            // null helper from the constructor shows up only here, as a NullReferenceException.
            docHelper.DisplayChecklist();
        }

        public override void Dispose()
        {
            base.Dispose();
            // nothing else to dispose.
        }
    }
}
