/*
 * View for conducting a drill: it creates a ConductingDrillHelper from itself, a document helper
 * and the drill model, and binds that helper as DataContext; Dispose only clears the binding.
 */
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Views
{       
    public partial class ConductingDrill : IConductingDrill
    {
        private ConductingDrillHelper helper;
        public ConductingDrill(IConductingDrillDocumentHelper docHelper, DrillModel model)
        {
            InitializeComponent();
            helper = new ConductingDrillHelper(this, docHelper, model);
            DataContext = helper;            
        }

        public void SetDefaults(ExerciseType exerciseType)
        {
        }

        public void Dispose()
        {
            DataContext = null;
        }                         
    }    
}
