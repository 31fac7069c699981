/*
 * Backs the Conduct the Drill step: its command hands the model to the injected document helper,
 * which opens the checklist. The DrillModel constructor also applies type defaults to the view and
 * uses a BusyActionCommand. The CcsDrillModel overload skips both, and C# chooses it whenever the
 * argument's static type is CcsDrillModel.
 */
using System.Windows.Input;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.UI;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public class ConductingDrillHelper : BaseViewHelper<IConductingDrill, DrillModel>
    {
        private IConductingDrillDocumentHelper docHelper;

        public ConductingDrillHelper(IConductingDrill view, IConductingDrillDocumentHelper docHelper, DrillModel model)
            : base(view, model)
        {
            this.docHelper = docHelper;
            view.SetDefaults(Source.Models.ApplicationModel.ExerciseType);

            CondDrillClicked = new BusyActionCommand(HandleCondDrillClicked);
        }

        public ConductingDrillHelper(IConductingDrill view, IConductingDrillDocumentHelper docHelper, CcsDrillModel model)
            : base(view, model)
        {
            this.docHelper = docHelper;
        
            CondDrillClicked = new ActionCommand(HandleCondDrillClicked);
        }



        public void HandleCondDrillClicked(object parameter)
        {
            docHelper.DisplayDrillChecklist(Model);
        }
        
        public ICommand CondDrillClicked { get; set; }
    }
}
