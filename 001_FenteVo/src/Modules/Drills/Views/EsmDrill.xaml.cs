/*
 * Exercise page for ESM drills: each constructor sets the page title, creates an EsmDrillHelper
 * around this page and binds it as DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Utilities;
using FenteVo.Source.Models;
using ListView = System.Windows.Controls.ListView;
using System.Windows;
using DocumentFormat.OpenXml.Packaging;
using FenteVo.Modules.Shared;

namespace FenteVo.Modules.Drills.Views {
    public class EsmDrill : Shared.Views.Exercise, IEsmDrill
    {
        private EsmDrillHelper helper;
        public EsmDrill()
        {
            SetTitle("ESM Drill Development and Documentation");
            helper = new EsmDrillHelper(this);
            DataContext = helper;
        }

        /// <summary>
        /// Opens an existing drill at a given step, passing both values to the helper.
        /// </summary>
        public EsmDrill(int drillId, int step)
        {
            SetTitle("ESM Drill Development and Documentation");
            helper = new EsmDrillHelper(this, drillId, step);
            DataContext = helper;
        }      
       
        /// <summary>
        /// The helper is disposed first, while the binding still refers to it.
        /// </summary>
        public override void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }      
    }    
}
